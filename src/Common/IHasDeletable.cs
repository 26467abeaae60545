namespace Telrovik.BusinessObjects.Common
{
    /// <summary>
    /// Objekt, zu dem der Server angibt, ob es gelöscht werden darf.
    /// </summary>
    public interface IHasDeletable
    {
    }
}
