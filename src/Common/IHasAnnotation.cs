namespace Telrovik.BusinessObjects.Common
{
    /// <summary>
    /// Objekt mit einem Hinweis für die Anzeige.
    /// </summary>
    public interface IHasAnnotation
    {
    }
}
