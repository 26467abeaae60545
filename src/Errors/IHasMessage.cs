namespace Telrovik.BusinessObjects.Errors
{
    /// <summary>
    /// Fehler mit einer Meldung.
    /// </summary>
    public interface IHasMessage
    {
    }
}
