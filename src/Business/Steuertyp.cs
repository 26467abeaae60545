namespace Telrovik.BusinessObjects.Business
{
    /// <summary>
    /// Art eines Steuerschlüssels.
    /// </summary>
    public enum Steuertyp
    {
        Brutto,
        Netto,
        NettoVSt
    }
}
