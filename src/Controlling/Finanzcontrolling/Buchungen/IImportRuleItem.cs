namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    /// <summary>
    /// Bestandteil einer Importregel (Bedingung oder Aktion).
    /// </summary>
    public interface IImportRuleItem
    {
    }
}
