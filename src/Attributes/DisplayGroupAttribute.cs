/*
 * Names a display group with a numeric order on a class. AllowMultiple lets one class declare
 * several, as KostenartPreviewBaseDto does with seven groups ordered 1 to 7. Equality is by value:
 * two attributes match when Attribute's own field comparison agrees and Order and GroupName are
 * equal. The hash mixes the same three parts, so equal instances hash alike.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;

namespace Telrovik.BusinessObjects.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class DisplayGroupAttribute : Attribute, IEquatable<DisplayGroupAttribute>
    {
        public const string HeaderGroupName = "^";

        public DisplayGroupAttribute(int order, [NotNull] string name)
        {
            GroupName = name;
            Order = order;
        }

        public int Order { get; }

        public string GroupName { get; }

        public override bool Equals(object obj) => Equals(obj as DisplayGroupAttribute);

        public bool Equals(DisplayGroupAttribute other)
            => other != null
            && base.Equals(other)
            && Order == other.Order
            && GroupName == other.GroupName;

        public override int GetHashCode()
        {
            int hashCode = 428854044;
            hashCode = hashCode * -1521134295 + base.GetHashCode();
            hashCode = hashCode * -1521134295 + Order.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(GroupName);
            return hashCode;
        }

        /// <summary>
        /// Routes through EqualityComparer.Default, so two null operands compare equal and a single
        /// null compares unequal without calling Equals on it.
        /// </summary>
        public static bool operator ==(DisplayGroupAttribute attribute1, DisplayGroupAttribute attribute2) => EqualityComparer<DisplayGroupAttribute>.Default.Equals(attribute1, attribute2);
        public static bool operator !=(DisplayGroupAttribute attribute1, DisplayGroupAttribute attribute2) => !(attribute1 == attribute2);
    }
}
