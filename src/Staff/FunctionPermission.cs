namespace Telrovik.BusinessObjects.Staff
{
    /// <summary>
    /// Berechtigung einer Person oder Gruppe für eine Funktion.
    /// </summary>
    public enum FunctionPermission
    {
        Keine,
        Erlaubt
    }
}
