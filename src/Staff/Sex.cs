namespace Telrovik.BusinessObjects.Staff
{
    /// <summary>
    /// Geschlecht einer Person.
    /// </summary>
    public enum Sex
    {
        Männlich,
        Weiblich
    }
}
