namespace Telrovik.BusinessObjects.Business
{
    /// <summary>
    /// Zielvorgabe eines Projekts.
    /// </summary>
    public enum Projektziel
    {
        Keine
    }
}
