// Stand-in for the NuGet package Fasterflect, which NuGet does not serve here.
// Only the extension methods that Telrovik.BusinessObjects calls, doing the reflection work with System.Reflection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Fasterflect
{
    public static class ReflectionExtensions
    {
        private const BindingFlags InstanceMembers = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>The first attribute of type T on the member or type (inherited ones included), or null.</summary>
        public static T Attribute<T>(this ICustomAttributeProvider provider) where T : Attribute
        {
            return provider.Attributes<T>().FirstOrDefault();
        }

        /// <summary>All attributes of type T on the member or type (inherited ones included).</summary>
        public static IList<T> Attributes<T>(this ICustomAttributeProvider provider) where T : Attribute
        {
            return provider.GetCustomAttributes(typeof(T), true).Cast<T>().ToList();
        }

        public static bool HasAttribute<T>(this ICustomAttributeProvider provider) where T : Attribute
        {
            return provider.IsDefined(typeof(T), true);
        }

        /// <summary>The instance property of that name, or null; throws AmbiguousMatchException when a property hides another one.</summary>
        public static PropertyInfo Property(this Type type, string name)
        {
            return type.GetProperty(name, InstanceMembers);
        }

        /// <summary>The instance properties of the type, or only those with the given names.</summary>
        public static IList<PropertyInfo> Properties(this Type type, params string[] names)
        {
            var properties = type.GetProperties(InstanceMembers);
            return names == null || names.Length == 0
                ? properties.ToList()
                : properties.Where(p => names.Contains(p.Name)).ToList();
        }
    }
}
