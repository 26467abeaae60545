namespace Telrovik.BusinessObjects.Common
{
    /// <summary>
    /// Objekt mit Schlagworten.
    /// </summary>
    public interface IHasTags
    {
    }
}
