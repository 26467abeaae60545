/*
 * Records an attribute type against a property, one per usage; the constructor accepts only types
 * deriving from Attribute.
 */
using System;

namespace Telrovik.BusinessObjects.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    internal sealed class IgnoreAttributeAttribute : Attribute
    {
        public IgnoreAttributeAttribute(Type attributeType)
        {
            // A type such as typeof(string) fails this check and throws ArgumentException.
            if (!typeof(Attribute).IsAssignableFrom(attributeType))
            {
                throw new ArgumentException("attributeType implementiert den Attribute-Typ nicht", nameof(attributeType));
            }

            AttributeType = attributeType ?? throw new ArgumentNullException(nameof(attributeType));
        }

        public Type AttributeType { get; }
    }
}
