namespace Telrovik.BusinessObjects.Business
{
    /// <summary>
    /// Eintrag "(Ohne …)" einer Auswahlliste.
    /// </summary>
    public interface IEmptyObject
    {
    }
}
