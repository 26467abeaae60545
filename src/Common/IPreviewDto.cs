namespace Telrovik.BusinessObjects.Common
{
    /// <summary>
    /// Vorschau eines Objekts (zwischen Listen- und Vollobjekt).
    /// </summary>
    public interface IPreviewDto
    {
    }
}
