namespace Telrovik.BusinessObjects.Business
{
    /// <summary>
    /// Bebuchbares Stammobjekt (Blatt der Hierarchie).
    /// </summary>
    public interface IBusinessBaseBebuchbarDto
    {
    }
}
