namespace Telrovik.BusinessObjects.Controlling
{
    /// <summary>
    /// Position, die im Controlling auch ohne Werte angezeigt werden kann.
    /// </summary>
    public interface IHasForceShowInControlling
    {
    }
}
