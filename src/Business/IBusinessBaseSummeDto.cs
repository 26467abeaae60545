namespace Telrovik.BusinessObjects.Business
{
    /// <summary>
    /// Summenobjekt (Gruppe) der Hierarchie der Stammobjekte.
    /// </summary>
    public interface IBusinessBaseSummeDto
    {
    }
}
