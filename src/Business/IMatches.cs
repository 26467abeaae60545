namespace Telrovik.BusinessObjects.Business
{
    /// <summary>
    /// Objekt, das in einer Suche gefunden werden kann.
    /// </summary>
    public interface IMatches
    {
    }
}
