namespace Telrovik.BusinessObjects.Business
{
    /// <summary>
    /// Objekt mit einer Zugriffsliste.
    /// </summary>
    public interface IAccessListControlledDto
    {
    }
}
