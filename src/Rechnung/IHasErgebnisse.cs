namespace Telrovik.BusinessObjects.Rechnung
{
    /// <summary>
    /// Objekt mit Prüfungsergebnissen.
    /// </summary>
    public interface IHasErgebnisse
    {
    }
}
