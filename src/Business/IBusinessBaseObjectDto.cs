namespace Telrovik.BusinessObjects.Business
{
    /// <summary>
    /// Vollständiges, bearbeitbares Stammobjekt.
    /// </summary>
    public interface IBusinessBaseObjectDto
    {
    }
}
