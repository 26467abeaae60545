namespace Telrovik.BusinessObjects.Business
{
    /// <summary>
    /// Besonderer Eintrag einer Auswahlliste, der kein gespeichertes Objekt ist.
    /// </summary>
    public interface ISpecialObject
    {
    }
}
