namespace Telrovik.BusinessObjects.Rechnung
{
    /// <summary>
    /// Objekt mit einem Verlauf.
    /// </summary>
    public interface IHasHistoryItems
    {
    }
}
