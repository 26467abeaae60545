namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    /// <summary>
    /// Art einer Aktion einer Importregel.
    /// </summary>
    public enum ImportActionType
    {
        /// <summary>
        /// The only action type ImportRuleAction.Validate checks. Any other value yields no
        /// validation results.
        /// </summary>
        SetProperty
    }
}
