namespace Telrovik.BusinessObjects.Common
{
    /// <summary>
    /// Objekt mit einer Reihenfolge in seiner Liste.
    /// </summary>
    public interface IHasOrder
    {
    }
}
