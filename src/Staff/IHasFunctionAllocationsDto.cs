namespace Telrovik.BusinessObjects.Staff
{
    /// <summary>
    /// Person oder Gruppe mit Funktionsberechtigungen.
    /// </summary>
    public interface IHasFunctionAllocationsDto
    {
    }
}
