namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    /// <summary>
    /// Buchung eines Artikels (Menge mal Einzelpreis).
    /// </summary>
    public interface IArtikelbuchungDto
    {
    }
}
