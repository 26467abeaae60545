using Fasterflect;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    /// <summary>
    /// Prüft die Werte der Bedingungen und Aktionen von Importregeln.
    /// </summary>
    public static class ImportRuleValueValidator
    {
        /// <summary>
        /// Prüft, ob die Eigenschaft einer Istimportbuchung existiert und der Wert in ihren Typ konvertiert werden kann.
        /// </summary>
        /// <returns>Der erste Fehler oder null.</returns>
        internal static ValidationResult ValidatePropertyValue(string propertyName, object value)
        {
            // A Fasterflect lookup on IstImportbuchungDto. A null or unknown name fails the check
            // below.
            var propertyInfo = typeof(IstImportbuchungDto).Property(propertyName);

            // PropertyName muss existieren
            if (propertyInfo == null)
            {
                // The member name is taken from ImportRuleAction. ImportRuleCondition uses the
                // same property names, so it fits conditions too.
                return new ValidationResult($"Die Eigenschaft {propertyName} konnte nicht gefunden werden", new string[] { nameof(ImportRuleAction.PropertyName) });
            }

            // Value muss zum Typ der Eigenschaft konvertierbar sein
            if (!IsValidValueForPropertyType(value, propertyInfo.PropertyType))
            {
                return new ValidationResult($"Der Wert der Eigenschaft {propertyName} kann nicht in den Typ {propertyInfo.PropertyType} konvertiert werden", new string[] { nameof(ImportRuleAction.Value) });
            }

            return null;
        }

        /// <summary>
        /// Gibt an, ob sich der Wert in den Typ der Eigenschaft konvertieren lässt.
        /// </summary>
        public static bool IsValidValueForPropertyType(object value, Type propertyType)
        {
            if (value == null)
            {
                // Null is valid for reference types and Nullable<T>. For example, int rejects null
                // and int? accepts it.
                return !propertyType.IsValueType || Nullable.GetUnderlyingType(propertyType) != null;
            }

            // A string target accepts any value, as does a value already of the target type.
            if (propertyType == typeof(string) || propertyType.IsInstanceOfType(value))
            {
                return true;
            }

            // Converts to the underlying type, so for int? the value "5" is checked against int.
            var converter = TypeDescriptor.GetConverter(Nullable.GetUnderlyingType(propertyType) ?? propertyType);
            if (!converter.CanConvertFrom(value.GetType()))
            {
                return false;
            }

            try
            {
                // Uses the invariant culture: "1.5" parses as 1.5 whatever the user's culture is.
                converter.ConvertFrom(null, CultureInfo.InvariantCulture, value);
                return true;
            }
            catch (Exception e) when (e is FormatException || e.InnerException is FormatException || e is ArgumentException || e is NotSupportedException)
            {
                // Only format, argument and unsupported-conversion failures count as invalid.
                // Number converters wrap FormatException in a plain Exception, hence the
                // InnerException test. Any other exception propagates.
                return false;
            }
        }
    }
}
