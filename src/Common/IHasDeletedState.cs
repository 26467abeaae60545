namespace Telrovik.BusinessObjects.Common
{
    /// <summary>
    /// Objekt, das als gelöscht markiert werden kann.
    /// </summary>
    public interface IHasDeletedState
    {
    }
}
