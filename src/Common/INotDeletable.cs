namespace Telrovik.BusinessObjects.Common
{
    /// <summary>
    /// Objekt, das nicht endgültig gelöscht, sondern nur als gelöscht markiert wird.
    /// </summary>
    public interface INotDeletable
    {
    }
}
