namespace Telrovik.BusinessObjects.Attachments
{
    /// <summary>
    /// Objekt mit angehängten Dateien und Aufgaben.
    /// </summary>
    public interface IHasAttachments
    {
    }
}
