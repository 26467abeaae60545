using System;

namespace Telrovik.BusinessObjects.Attributes
{
    /// <summary>
    /// Attribute für DateTimePickereinstellungen. Legt fest in welchem Modus der DateTimePicker gestartet wird 
    /// </summary>
    /// <remarks>
    /// Momentan gibt es die Optionen: Month, Year, Decade
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class CalendarModeAttribute : Attribute
    {
        /// <summary>
        /// StartMode wie in der Auswahl im Enum beschrieben.
        /// </summary>
        public enum CalendarMode
        {
            Month,
            Year,
            Decade
        }

        /// <summary>
        /// The mode is fixed at construction and read-only afterwards. AttributeUsage leaves
        /// AllowMultiple false, so a property takes at most one mode.
        /// </summary>
        public CalendarModeAttribute(CalendarMode mode) { Mode = mode; }
        public CalendarMode Mode { get; }
    }
}
