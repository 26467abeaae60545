namespace Telrovik.BusinessObjects.Business.Kostenart
{
    /// <summary>
    /// Gibt an, ob zu einer Kostenart ein Kostenträger angegeben werden muss, kann oder darf.
    /// </summary>
    public enum Kostenträgerrelevanz
    {
        /// <summary>
        /// Value 0 and therefore the default of an unset field.
        /// </summary>
        Keine,
        Optional,
        Erforderlich
    }
}
