/*
 * Plain data holder for one bank account: IBAN, BIC and two flags, with no validation.
 */
namespace Telrovik.BusinessObjects.Rechnung
{
    public class KontoDto
    {
        public string IBAN { get; set; }
        public string BIC { get; set; }
        public bool IsFromTelrovik { get; set; }
        public bool IsPreferred { get; set; }
    }

}
