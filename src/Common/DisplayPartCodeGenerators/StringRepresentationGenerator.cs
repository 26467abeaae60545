/*
 * Builds, compiles and caches one delegate per type that turns an instance into a display string
 * from its [DisplayPart] properties, taken in attribute order. Get looks up the cache, and a miss
 * triggers expression-tree generation. The generated code returns a fixed "(TypeName)" text when
 * no property is marked, and for a single property returns its value or ToString. With several
 * properties it passes the values to GetStringRepresentation. When the value parts are empty, a
 * German "unnamed" placeholder is returned, and its form is chosen by the entity's grammatical
 * gender.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Extensions;

namespace Telrovik.BusinessObjects.Common.DisplayPartCodeGenerators
{
    internal static class StringRepresentationGenerator
    {
        /// <summary>
        /// Compiling expression trees is costly, so each type's delegate is built once and reused
        /// for later calls.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, Func<object, string>> cache = new ConcurrentDictionary<Type, Func<object, string>>(); 

        public static Func<object, string> Get(Type type)
        {
            // Under concurrency, GetOrAdd may run the generator more than once for a type, but
            // only one resulting delegate is stored and returned.
            return cache.GetOrAdd(type, GenerateStringRepresentationFunc);
        }

        /// <summary>
        /// Creates an anonymous function on the compile tree (See Linq.Expressions) that can merges the
        /// values of the properties that are marked with [DisplayPart] attribute into a string. 
        /// </summary>
        /// <param name="type">The type of the class for which the function is generated</param>
        /// <returns>An anonymous function that builds a string based on marked with [DisplayPart]</returns>
        private static Func<object, string> GenerateStringRepresentationFunc(Type type)
        {
            // The placeholder text is computed once at generation time and embedded as a constant
            // in the compiled delegate.
            var emptyString = Expression.Constant(GetEmptyString(type));
            // This typed local holds the object parameter after it is cast, so property access is
            // compiled against the concrete type.
            var convertedParameter = Expression.Variable(type, "obj");
            var displayProperties = GetDisplayProperties(type);

            Expression body;
            if (displayProperties.Length == 0)
            {
                // [(<type_name>)]
                var typeName = GetTypeName(type, out _);
                // Here the result does not depend on the instance; for example, a type named
                // FooDto without EntityDisplay always yields "(Foo)".
                body = Expression.Constant($"({typeName})");
            }
            else if (displayProperties.Length == 1)
            {
                // [p1] --> string
                var property = Expression.Property(convertedParameter, displayProperties[0]);

                if (displayProperties[0].PropertyType != typeof(string))
                {
                    // [p1 != null ? p1.ToString() : emptystring]
                    var nullCheck = Expression.NotEqual(Expression.Convert(property, typeof(object)),
                        Expression.Constant(null));

                    // The parameterless ToString is looked up on the property's declared type.
                    var toStringMethod = displayProperties[0].PropertyType.GetMethod(nameof(ToString), Type.EmptyTypes);
                    var call = Expression.Call(property, toStringMethod);

                    body = Expression.Condition(nullCheck, 
                        call,
                        emptyString);
                }
                else
                {
                    // [!IsNullOrEmpty(p1) ? p1 : emptyString]
                    body = Expression.Condition(
                        Expression.Not(Expression.Call(typeof(string).GetMethod(nameof(string.IsNullOrEmpty)), property)), 
                        property, 
                        emptyString);
                }
            }
            else
            {
                // array [p1, p2, p3, ...] --> string
                var propertyValues = displayProperties.Select(p => Expression.Convert(Expression.Property(convertedParameter, p), typeof(object)));
                var propertyArrayExpr = Expression.NewArrayInit(typeof(object), propertyValues);

                // [p1 p2 p3]
                body = Expression.Call(
                    typeof(StringRepresentationGenerator).GetMethod(nameof(GetStringRepresentation), 
                    System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic), 
                    propertyArrayExpr, emptyString);
            }

            var objectParameter = Expression.Parameter(typeof(object));
            return Expression.Lambda<Func<object, string>>(
                Expression.Block(typeof(string), new[] { convertedParameter },
                    Expression.Assign(convertedParameter, Expression.Convert(objectParameter, type)),
                    body)
                , objectParameter).Compile();
        }

        private static System.Reflection.PropertyInfo[] GetDisplayProperties(Type type)
        {
            // Only public properties carrying DisplayPartAttribute are used, sorted by the
            // attribute's Order; on BusinessBaseObjectListDto that gives Nummer first, then Name.
            return 
                type.GetProperties()
                    .Where(p => p.CustomAttributes.Any(a => a.AttributeType == typeof(DisplayPartAttribute)))
                    .Select(p => new { Property = p, Attribute = p.GetCustomAttribute<DisplayPartAttribute>() })
                    .OrderBy(p => p.Attribute.Order)
                    .Select(p => p.Property)
                    .ToArray();
        }

        private static bool IsEmpty(System.Collections.Generic.IEnumerable<object> objects)
        {
            return objects.Select(o => o?.ToString()).All(string.IsNullOrEmpty);
        }

        private static string GetEmptyString(Type type)
        {
            var typeName = GetTypeName(type, out var displayAttribute);

            // Without an EntityDisplayAttribute, the neuter form is used and "-Objekt" is
            // appended. For example, LeistungsgruppeListDto (Female) yields "(unbenannte
            // Leistungsgruppe)", while an undecorated FooDto yields "(unbenanntes Foo-Objekt)".
            var gender = displayAttribute?.Gender ?? Gender.Neuter;

            var unnamed = gender switch
            {
                Gender.Female => "unbenannte",
                Gender.Male => "unbenannter",
                _ => "unbenanntes"
            };

            var suffix = displayAttribute is null ? "-Objekt" : string.Empty;

            return $"({unnamed} {typeName}{suffix})";
        }

        private static string GetTypeName(Type type, out EntityDisplayAttribute displayAttribute)
        {
            // The attribute's Name wins; otherwise a trailing "Dto" is stripped from the CLR name,
            // so "ProjektListDto" becomes "ProjektList".
            displayAttribute = type.GetAttribute<EntityDisplayAttribute>();

            if (displayAttribute != null)
            {
                return displayAttribute.Name;
            }

            var typename = type.Name;

            if (typename.EndsWith("Dto"))
            {
                return typename.Remove(typename.Length - 3);
            }

            return typename;
        }

        private static string GetStringRepresentation(object[] components, string emptyText)
        {
            // Nulls and blank strings are dropped before joining. For example, Nummer "100" with
            // Name "Werk" gives "100 Werk", Nummer null with Name "Werk" gives "Werk", and two
            // blanks give emptyText.
            components = components.Where(o =>
            {
                if (o is string s)
                {
                    return !string.IsNullOrWhiteSpace(s);
                }

                return o != null;
            }).ToArray();

            if (components.Length == 0)
            {
                return emptyText;
            }

            return string.Join(" ", components);
        }
    }
}
