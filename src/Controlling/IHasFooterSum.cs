namespace Telrovik.BusinessObjects.Controlling
{
    /// <summary>
    /// Position, die eine Summenzeile haben kann.
    /// </summary>
    public interface IHasFooterSum
    {
    }
}
