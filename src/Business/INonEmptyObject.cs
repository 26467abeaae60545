namespace Telrovik.BusinessObjects.Business
{
    /// <summary>
    /// Eintrag "(Mit …)" einer Auswahlliste.
    /// </summary>
    public interface INonEmptyObject
    {
    }
}
