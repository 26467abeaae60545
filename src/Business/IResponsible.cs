namespace Telrovik.BusinessObjects.Business
{
    /// <summary>
    /// Objekt mit einem Verantwortlichen und einem Stellvertreter.
    /// </summary>
    public interface IResponsible
    {
    }
}
