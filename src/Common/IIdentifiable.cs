namespace Telrovik.BusinessObjects.Common
{
    /// <summary>
    /// Objekt mit einer Id.
    /// </summary>
    public interface IIdentifiable
    {
    }
}
