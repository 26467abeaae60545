/*
 * Looks up attributes on types and properties, searching a type, its MetadataType companion class
 * and its base classes. Each attribute type T has its own nested generic resolver classes with
 * static ConcurrentDictionary caches, so each type or property name is resolved once per T. Misses
 * are cached as null, which avoids repeating the search. The type resolver either returns the
 * first attribute found or collects all matches. The property resolver looks the property up by
 * name through the Fasterflect Property and Attribute helpers.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using Fasterflect;

namespace Telrovik.BusinessObjects.Extensions
{
    public static class MetadataExtensions
    {
        public static T GetAttribute<T>(this Type type) where T : Attribute
        {
            return TypeAttributeResolver<T>.GetAttribute(type);
        }

        public static IEnumerable<T> GetAttributes<T>(this Type type) where T : Attribute
        {
            return TypeAttributeResolver<T>.GetAttributes(type);
        }

        public static T GetAttribute<T>(this PropertyInfo property) where T : Attribute
        {
            // Uses ReflectedType, so the search starts at the type through which the PropertyInfo
            // was obtained, not where the property was declared.
            return PropertyAttributeResolver<T>.GetAttribute(property.ReflectedType, property.Name);
        }

        public static bool HasAttribute<T>(this PropertyInfo property) where T : Attribute
        {
            return property.GetAttribute<T>() != null;
        }

        private static class TypeAttributeResolver<T> where T : Attribute
        {
            private static readonly ConcurrentDictionary<Type, T> attributeCache = new ConcurrentDictionary<Type, T>();
            private static readonly ConcurrentDictionary<Type, IEnumerable<T>> attributesCache = new ConcurrentDictionary<Type, IEnumerable<T>>();

            public static T GetAttribute(Type type)
            {
                // GetOrAdd may run the factory more than once under concurrent first calls, but
                // all callers get the one stored value; a null result is stored as well.
                return attributeCache.GetOrAdd(type, k => GetAttribute(new[] { k }));
            }

            /// <summary>
            /// Searches breadth first, one level at a time, and the first own attribute on any type
            /// in a level wins. For A deriving from B, with A's metadata class M: level one checks
            /// A; level two is [M, B], so M's attribute beats B's. Duplicates are skipped only
            /// within a level, and object is never queued.
            /// </summary>
            private static T GetAttribute(params Type[] types)
            {
                var additionalTypes = new List<Type>();

                foreach (var type in types)
                {
                    var metadataType = type.GetCustomAttribute<MetadataTypeAttribute>(false)?.MetadataClassType;
                    if (metadataType != null && !additionalTypes.Contains(metadataType))
                    {
                        additionalTypes.Add(metadataType);
                    }

                    var attribute = type.GetCustomAttribute<T>(false);
                    if (attribute != null)
                    {
                        return attribute;
                    }

                    if (type.BaseType != null && type.BaseType != typeof(object) && !additionalTypes.Contains(type.BaseType))
                    {
                        additionalTypes.Add(type.BaseType);
                    }
                }

                // The recursion ends when a level queues nothing, and then returns null.
                return additionalTypes.Any() ? GetAttribute(additionalTypes.ToArray()) : default(T);
            }

            public static IEnumerable<T> GetAttributes(Type type)
            {
                return attributesCache.GetOrAdd(type, RetrieveAttributes);
            }

            private static IEnumerable<T> RetrieveAttributes(Type type)
            {
                if (type == null)
                {
                    throw new ArgumentNullException(nameof(type));
                }

                if (type == typeof(object))
                {
                    return new T[] { };
                }

                // For a generic type whose definition passes this check, such as IEnumerable<Foo>,
                // attributes are read from the element type Foo instead.
                if (type.IsGenericType && typeof(IEnumerable<>).IsAssignableFrom(type.GetGenericTypeDefinition()))
                {
                    type = type.GenericTypeArguments[0];
                }

                // Inherited attributes are excluded here because base classes are added by the
                // recursion below.
                var ownAttributes = type.GetCustomAttributes<T>(false);
                // The metadata class goes through the cached GetAttributes, so its own base
                // classes are included too.
                var metadataAttributes = type.GetCustomAttribute<MetadataTypeAttribute>()?.MetadataClassType?.GetAttributes<T>() ?? new T[] { };
                // Climbs through the cache until object, which yields an empty sequence. A type
                // with no base type, such as an interface, reaches GetOrAdd with a null key, which
                // throws.
                var baseClassAttributes = type.BaseType.GetAttributes<T>();

                // The result is ordered as own attributes, then the metadata class's, then the
                // base classes'.
                return ownAttributes.Concat(metadataAttributes).Concat(baseClassAttributes);
            }
        }

        private static class PropertyAttributeResolver<T> where T : Attribute
        {
            private static readonly ConcurrentDictionary<(Type, string), T> attributeCache = new ConcurrentDictionary<(Type, string), T>();

            public static T GetAttribute(Type type, string propertyName)
            {
                // The cache key is the pair of type and property name, so the same name on
                // different types is cached separately.
                return attributeCache.GetOrAdd((type, propertyName), k => RetrieveAttribute(k.Item1, k.Item2));
            }

            private static T RetrieveAttribute(Type type, string propertyName)
            {
                if (type == null)
                {
                    throw new ArgumentNullException(nameof(type));
                }

                if (propertyName == null)
                {
                    throw new ArgumentNullException(nameof(propertyName));
                }

                if (type == typeof(object))
                {
                    return default(T);
                }

                T attribute;

                try
                {
                    // The name lookup can be ambiguous, for example when a derived class hides an
                    // inherited property with new. The fallback then reads only the properties
                    // this exact type declares.
                    attribute = type.Property(propertyName)?.Attribute<T>();
                }
                catch (AmbiguousMatchException) when (type is TypeInfo typeInfo)
                {
                    // SingleOrDefault yields null when the type does not declare the property
                    // itself; the search then continues through the metadata class and base class.
                    var property = typeInfo.DeclaredProperties.SingleOrDefault(p => p.Name == propertyName);

                    attribute = property?.GetCustomAttribute<T>();
                }

                if (attribute != null)
                {
                    return attribute;
                }

                // A miss on the type itself is looked up again on its metadata class, through the
                // cache, so that class's base chain is searched too.
                var metadataType = type.HasAttribute<MetadataTypeAttribute>() ? type.Attribute<MetadataTypeAttribute>().MetadataClassType : null;
                if (metadataType != null)
                {
                    attribute = GetAttribute(metadataType, propertyName);

                    if (attribute != null)
                    {
                        return attribute;
                    }
                }

                // Unlike the type resolver, this search is depth first: the type, then its whole
                // metadata chain, then the base class chain. Reaching object ends it with null.
                return type.BaseType != null ? GetAttribute(type.BaseType, propertyName) : default(T);
            }
        }
    }
}
