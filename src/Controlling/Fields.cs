/*
 * Holds the German captions used as names of the display groups for controlling objects. As const
 * strings they are compiled into each caller, so a changed value takes effect only in code rebuilt
 * against it.
 */
namespace Telrovik.BusinessObjects.Controlling
{
    /// <summary>
    /// Namen der Anzeigegruppen der Controlling-Objekte.
    /// </summary>
    public static class Fields
    {
        public const string Stammdaten = "Stammdaten";
        public const string Steuerung = "Steuerung";
        public const string Bemerkung = "Bemerkung";
        /// <summary>
        /// Here the constant's name and its text differ: code refers to the name, while the display
        /// shows the text.
        /// </summary>
        public const string Kostenartzuordnung = "Zugeordnete Kostenarten";
        public const string Umlage = "Umlage";
        public const string AusgeschlosseneKostenstellen = "Ausgeschlossene Kostenstellen";
        public const string AusgeschlosseneKostenträger = "Ausgeschlossene Kostenträger";
        public const string AusgeschlosseneProjekte = "Ausgeschlossene Projekte";
    }
}
