namespace Telrovik.BusinessObjects.Rechnung.WorkflowDefinition
{
    /// <summary>
    /// Für welche Aufteilungen einer Rechnung eine Bedingung gelten muss.
    /// </summary>
    public enum AufteilungScope
    {
        /// <summary>Alle Aufteilungen.</summary>
        All,
        /// <summary>Mindestens eine Aufteilung.</summary>
        Single,
        /// <summary>Keine Aufteilung.</summary>
        None
    }
}
