namespace Telrovik.BusinessObjects.Controlling
{
    /// <summary>
    /// Position mit einem Präfix vor der Nummer.
    /// </summary>
    public interface IHasPräfix
    {
    }
}
