namespace Telrovik.BusinessObjects.Business
{
    /// <summary>
    /// Eintrag "(Alle …)" einer Auswahlliste.
    /// </summary>
    public interface IAnyObject
    {
    }
}
