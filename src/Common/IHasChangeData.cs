namespace Telrovik.BusinessObjects.Common
{
    /// <summary>
    /// Objekt mit Angaben zu Erstellung und letzter Änderung.
    /// </summary>
    public interface IHasChangeData
    {
    }
}
