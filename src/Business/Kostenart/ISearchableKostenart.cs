namespace Telrovik.BusinessObjects.Business.Kostenart
{
    /// <summary>
    /// Kostenart mit beschreibenden Texten, die durchsucht werden können.
    /// </summary>
    public interface ISearchableKostenart
    {
    }
}
