namespace Telrovik.BusinessObjects.Business
{
    /// <summary>
    /// Objekt mit einem übergeordneten Summenobjekt.
    /// </summary>
    public interface IHasParentDto
    {
    }
}
