using System;
using System.ComponentModel;
using System.Globalization;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    /// <summary>
    /// Prüft die Werte der Bedingungen und Aktionen von Importregeln.
    /// </summary>
    public static class ImportRuleValueValidator
    {
        /// <summary>
        /// Gibt an, ob sich der Wert in den Typ der Eigenschaft konvertieren lässt.
        /// </summary>
        public static bool IsValidValueForPropertyType(object value, Type propertyType)
        {
            if (value == null)
            {
                return !propertyType.IsValueType || Nullable.GetUnderlyingType(propertyType) != null;
            }

            if (propertyType == typeof(string) || propertyType.IsInstanceOfType(value))
            {
                return true;
            }

            var converter = TypeDescriptor.GetConverter(Nullable.GetUnderlyingType(propertyType) ?? propertyType);
            if (!converter.CanConvertFrom(value.GetType()))
            {
                return false;
            }

            try
            {
                converter.ConvertFrom(null, CultureInfo.InvariantCulture, value);
                return true;
            }
            catch (Exception e) when (e is FormatException || e.InnerException is FormatException || e is ArgumentException || e is NotSupportedException)
            {
                return false;
            }
        }
    }
}
