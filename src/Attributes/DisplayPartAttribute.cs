/*
 * Marks a property with an order number and a settable IsIgnoredOnSearch flag; it only stores both
 * values.
 */
using JetBrains.Annotations;
using System;

namespace Telrovik.BusinessObjects.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DisplayPartAttribute : Attribute
    {
        public DisplayPartAttribute(int order) => Order = order;

        public int Order { get; }

        public bool IsIgnoredOnSearch { get; set; }
    }
}
