/*
 * Tags a property with a HeaderArea value that is fixed at construction and exposed read-only.
 */
using System;

namespace Telrovik.BusinessObjects.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class HeaderAreaAttribute : Attribute
    {
        public HeaderAreaAttribute(HeaderArea headerArea) => HeaderArea = headerArea;

        public HeaderArea HeaderArea { get; }
    }
}
