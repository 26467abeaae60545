/*
 * Plain data holder for a creditor's number, name and address parts; nothing is validated or
 * normalized.
 */
namespace Telrovik.BusinessObjects.Rechnung
{
    public class KreditorDto
    {
        public int IdentNr { get; set; }
        public string Name { get; set; }
        public string Straße { get; set; }
        public string PLZ { get; set; }
        public string Ort { get; set; }
        public string Land { get; set; }
    }

}
