/*
 * Describes a currency by code, name and optional symbol and keeps a static lookup table of known
 * codes. GetCurrency resolves a code against the All table and builds an unregistered instance for
 * codes the table lacks, so callers get a non-null object for any non-null code. Equality and
 * hashing rest on Identifier alone, so a table entry and a freshly built instance with the same
 * code compare equal. ToString prefers the symbol and falls back to the code.
 */
using Telrovik.BusinessObjects.Attributes;
using System.Collections.Generic;

namespace Telrovik.BusinessObjects.Rechnung
{
    /// <summary>
    /// Instances are mutable because every property has a public setter. GetCurrency hands out the
    /// objects held in All as they are, so a property change on one returned instance shows in
    /// every later lookup of that code.
    /// </summary>
    public class CurrencyInfo
    {
        /// <summary>
        /// Symbol defaults to null, and entries without a symbol render through their Identifier in
        /// ToString. No argument is checked, so a null identifier or name is stored as given.
        /// </summary>
        public CurrencyInfo(string identifier, string name, string symbol = null)
        {
            Identifier = identifier;
            Name = name;
            Symbol = symbol;
        }

        /// <summary>
        /// The DisplayPart numbers on the three properties are 1 for Identifier, 2 for Symbol and 3
        /// for Name; how they are read is left to that attribute's consumers.
        /// </summary>
        [DisplayPart(3)]
        public string Name { get; set; }
        /// <summary>
        /// Identifier is the only property that takes part in Equals and GetHashCode. It must not
        /// change while an instance sits in a hash-based set or serves as a dictionary key, or the
        /// instance can no longer be found there.
        /// </summary>
        [DisplayPart(1)]
        public string Identifier { get; set; }



        /// <summary>
        /// Symbols are not unique: "$" is shared by several entries, including USD, ARS and MXN,
        /// and "£" by GBP, EGP and others, so the symbol alone cannot identify a currency.
        /// </summary>
        [DisplayPart(2)]
        public string Symbol { get; set; }

        /// <summary>
        /// Example: GetCurrency("EUR").ToString() gives "€", while GetCurrency("CHF").ToString()
        /// gives "CHF" because that entry has no symbol.
        /// </summary>
        public override string ToString()
        {
            // An empty symbol counts as missing, just like null, so a currency built with "" as
            // its symbol still shows its code.
            if (!string.IsNullOrEmpty(this.Symbol))
            {
                return this.Symbol;
            }
            return this.Identifier;
        }

        /// <summary>
        /// Two currencies are equal when their Identifier strings match under ordinal,
        /// case-sensitive comparison, so "eur" and "EUR" differ; Name and Symbol are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The as cast also accepts subclasses of CurrencyInfo. It yields null for any other
            // type or a null argument, which makes Equals return false.
            var info = obj as CurrencyInfo;
            return info != null &&
                   this.Identifier == info.Identifier;
        }

        public override int GetHashCode()
        {
            // Hashing only Identifier keeps the hash consistent with Equals. The default string
            // comparer returns 0 for a null Identifier, so an instance without a code still hashes
            // without throwing.
            return 1186239758 + EqualityComparer<string>.Default.GetHashCode(this.Identifier);
        }

        /// <summary>
        /// Returns the shared table entry for a known code. Otherwise it returns a new instance
        /// whose Name equals its Identifier and whose Symbol is null; a null code returns null.
        /// </summary>
        public static CurrencyInfo GetCurrency(string identifier)
        {
            // The null check comes before the lookup because Dictionary.TryGetValue throws
            // ArgumentNullException for a null key.
            if (identifier == null)
                return null;

            CurrencyInfo result;
            // The lookup uses the dictionary's default, case-sensitive string comparer, so "usd"
            // misses the USD entry and falls through to the fallback below.
            if(All.TryGetValue(identifier, out result))
                return result;
            // The fallback is not added to All, so each call with the same unknown code builds a
            // new object, and these still compare equal through Equals. Example:
            // GetCurrency("XYZ") gives Name "XYZ", no symbol and ToString "XYZ". An empty string
            // code likewise yields an instance whose ToString is empty.
            return new CurrencyInfo(identifier, identifier);
        }

        /// <summary>
        /// Each key repeats its entry's Identifier, which lets GetCurrency find a code by key. The
        /// field is readonly only as a reference: the dictionary itself can still be changed, and
        /// any change affects every later GetCurrency call. Entries built without a symbol, such as
        /// AUD or CHF, render by their code.
        /// </summary>
        public static readonly IDictionary<string, CurrencyInfo> All
            = new Dictionary<string, CurrencyInfo>
            {
                ["AED"] = new CurrencyInfo("AED", "Dirham"),
                ["AFN"] = new CurrencyInfo("AFN", "Afghani"),
                ["ALL"] = new CurrencyInfo("ALL", "Lek"),
                ["AMD"] = new CurrencyInfo("AMD", "Dram", "Դ"),
                ["ANG"] = new CurrencyInfo("ANG", "Niederl.-Antillen-Gulden"),
                ["AOA"] = new CurrencyInfo("AOA", "Kwanza"),
                ["ARS"] = new CurrencyInfo("ARS", "Argentinischer Peso", "$"),
                ["AUD"] = new CurrencyInfo("AUD", "Australischer Dollar"),
                ["AWG"] = new CurrencyInfo("AWG", "Aruba-Florin", "ƒ"),
                ["AZN"] = new CurrencyInfo("AZN", "Aserbaidschan-Manat", "₼"),
                ["BAM"] = new CurrencyInfo("BAM", "Konvertible Mark", null),
                ["BBD"] = new CurrencyInfo("BBD", "Barbados-Dollar"),
                ["BDT"] = new CurrencyInfo("BDT", "Taka", "৳"),
                ["BGN"] = new CurrencyInfo("BGN", "Lew"),
                ["BHD"] = new CurrencyInfo("BHD", "Bahrain-Dinar"),
                ["BIF"] = new CurrencyInfo("BIF", "Burundi-Franc"),
                ["BMD"] = new CurrencyInfo("BMD", "Bermuda-Dollar"),
                ["BND"] = new CurrencyInfo("BND", "Brunei-Dollar"),
                ["BOB"] = new CurrencyInfo("BOB", "Bolivar", "$"),
                ["BRL"] = new CurrencyInfo("BRL", "Real", "R$"),
                ["BSD"] = new CurrencyInfo("BSD", "Bahama-Dollar"),
                ["BTN"] = new CurrencyInfo("BTN", "Ngultrum"),
                ["BWP"] = new CurrencyInfo("BWP", "Pula"),
                ["BYN"] = new CurrencyInfo("BYN", "Belarus-Rubel"),
                ["BZD"] = new CurrencyInfo("BZD", "Belize-Dollar"),
                ["CAD"] = new CurrencyInfo("CAD", "Kanadischer Dollar"),
                ["CDF"] = new CurrencyInfo("CDF", "Kongo Franc"),
                ["CHF"] = new CurrencyInfo("CHF", "Schweizer Franken"),
                ["CLP"] = new CurrencyInfo("CLP", "Chilenischer Peso", "$"),
                ["CNY"] = new CurrencyInfo("CNY", "Renminbi Yuan"),
                ["COP"] = new CurrencyInfo("COP", "Kolumbianischer Peso", "$"),
                ["CRC"] = new CurrencyInfo("CRC", "Costa-Rica-Colon"),
                ["CUC"] = new CurrencyInfo("CUC", "Peso Convertible"),
                ["CUP"] = new CurrencyInfo("CUP", "Kubanischer Peso", "₱"),
                ["CVE"] = new CurrencyInfo("CVE", "Cabo-Verde-Escudo"),
                ["CZK"] = new CurrencyInfo("CZK", "Tschechische Krone"),
                ["DJF"] = new CurrencyInfo("DJF", "Dschibuti-Franc"),
                ["DKK"] = new CurrencyInfo("DKK", "Dänische Krone", "kr"),
                ["DOP"] = new CurrencyInfo("DOP", "Dominikanischer Peso", "₱"),
                ["DZD"] = new CurrencyInfo("DZD", "Algerischer Dinar"),
                ["EGP"] = new CurrencyInfo("EGP", "Ägyptisches Pfund", "£"),
                ["ERN"] = new CurrencyInfo("ERN", "Nakfa"),
                ["ETB"] = new CurrencyInfo("ETB", "Birr"),
                ["EUR"] = new CurrencyInfo("EUR", "Euro", "€"),
                ["FJD"] = new CurrencyInfo("FJD", "Fidschi-Dollar"),
                ["FKP"] = new CurrencyInfo("FKP", "Falkland-Pfund", "£"),
                ["GBP"] = new CurrencyInfo("GBP", "Pfund Sterling", "£"),
                ["GEL"] = new CurrencyInfo("GEL", "Lari"),
                ["GHS"] = new CurrencyInfo("GHS", "Cedi", "₵"),
                ["GIP"] = new CurrencyInfo("GIP", "Gibraltar-Pfund", "£"),
                ["GMD"] = new CurrencyInfo("GMD", "Dalasi"),
                ["GNF"] = new CurrencyInfo("GNF", "Guinea-Franc"),
                ["GTQ"] = new CurrencyInfo("GTQ", "Quetzal"),
                ["GYD"] = new CurrencyInfo("GYD", "Guyana-Dollar"),
                ["HKD"] = new CurrencyInfo("HKD", "Hongkong-Dollar"),
                ["HNL"] = new CurrencyInfo("HNL", "Lempira"),
                ["HRK"] = new CurrencyInfo("HRK", "Kuna"),
                ["HTG"] = new CurrencyInfo("HTG", "Gourde"),
                ["HUF"] = new CurrencyInfo("HUF", "Forint"),
                ["IDR"] = new CurrencyInfo("IDR", "Rupiah"),
                ["ILS"] = new CurrencyInfo("ILS", "Neuer Schekel", "₪"),
                ["INR"] = new CurrencyInfo("INR", "Indische Rupie", "₹"),
                ["IQD"] = new CurrencyInfo("IQD", "Irak-Dinar"),
                ["IRL"] = new CurrencyInfo("IRL", "Irisches Pfund"),
                ["IRR"] = new CurrencyInfo("IRR", "Rial", "﷼"),
                ["ISK"] = new CurrencyInfo("ISK", "Isländische Krone", "kr"),
                ["JMD"] = new CurrencyInfo("JMD", "Jamaika-Dollar"),
                ["JOD"] = new CurrencyInfo("JOD", "Jordan-Dinar"),
                ["JPY"] = new CurrencyInfo("JPY", "Yen", "¥"),
                ["KES"] = new CurrencyInfo("KES", "Kenia-Schilling"),
                ["KGS"] = new CurrencyInfo("KGS", "Kirgistan-Som"),
                ["KHR"] = new CurrencyInfo("KHR", "Riel", "៛"),
                ["KMF"] = new CurrencyInfo("KMF", "Komoren-Franc"),
                ["KPW"] = new CurrencyInfo("KPW", "Won (Nordkoreanisch)", "₩"),
                ["KRW"] = new CurrencyInfo("KRW", "Won (Südkoreanisch)", "₩"),
                ["KWD"] = new CurrencyInfo("KWD", "Kuwait-Dinar"),
                ["KYD"] = new CurrencyInfo("KYD", "Kaiman-Dollar"),
                ["KZT"] = new CurrencyInfo("KZT", "Tenge", "〒"),
                ["LAK"] = new CurrencyInfo("LAK", "Laotischer Kip", "₭"),
                ["LBP"] = new CurrencyInfo("LBP", "Libanesisches Pfund", "£"),
                ["LEK"] = new CurrencyInfo("LEK", "Lek"),
                ["LKR"] = new CurrencyInfo("LKR", "Sri-Lanka-Rupie", "₹"),
                ["LRD"] = new CurrencyInfo("LRD", "Liberianischer Dollar"),
                ["LSL"] = new CurrencyInfo("LSL", "Loti"),
                ["LYD"] = new CurrencyInfo("LYD", "Libyscher Dinar"),
                ["MAD"] = new CurrencyInfo("MAD", "Dirham"),
                ["MDL"] = new CurrencyInfo("MDL", "Moldau-Leu"),
                ["MGA"] = new CurrencyInfo("MGA", "Ariary"),
                ["MKD"] = new CurrencyInfo("MKD", "Denar"),
                ["MMK"] = new CurrencyInfo("MMK", "Kyat"),
                ["MNT"] = new CurrencyInfo("MNT", "Togrog", "₮"),
                ["MOP"] = new CurrencyInfo("MOP", "Pataca"),
                ["MRU"] = new CurrencyInfo("MRU", "Ouguiya"),
                ["MUR"] = new CurrencyInfo("MUR", "Mauritius-Rupie", "₹"),
                ["MVR"] = new CurrencyInfo("MVR", "Rufiyaa"),
                ["MWK"] = new CurrencyInfo("MWK", "Malawi-Kwacha"),
                ["MXN"] = new CurrencyInfo("MXN", "Mexikanischer Neuer Peso", "$"),
                ["MYR"] = new CurrencyInfo("MYR", "Malaysischer Ringgit"),
                ["MZN"] = new CurrencyInfo("MZN", "Metical"),
                ["NAD"] = new CurrencyInfo("NAD", "Namibia-Dollar"),
                ["NGN"] = new CurrencyInfo("NGN", "Naira", "₦"),
                ["NIO"] = new CurrencyInfo("NIO", "Cordoba"),
                ["NOK"] = new CurrencyInfo("NOK", "Norwegische Krone", "kr"),
                ["NPR"] = new CurrencyInfo("NPR", "Nepalesische Rupie", "₹"),
                ["NZD"] = new CurrencyInfo("NZD", "Neuseeland-Dollar"),
                ["OMR"] = new CurrencyInfo("OMR", "Rial Omani"),
                ["PAB"] = new CurrencyInfo("PAB", "Balboa", "฿"),
                ["PEN"] = new CurrencyInfo("PEN", "Sol", "S/."),
                ["PGK"] = new CurrencyInfo("PGK", "Kina"),
                ["PHP"] = new CurrencyInfo("PHP", "Philippinischer Peso", "₱"),
                ["PKR"] = new CurrencyInfo("PKR", "Pakistanische Rupie", "₹"),
                ["PLN"] = new CurrencyInfo("PLN", "Zloty", "Zł"),
                ["PYG"] = new CurrencyInfo("PYG", "Guarani"),
                ["QAR"] = new CurrencyInfo("QAR", "Katar-Riyal"),
                ["RON"] = new CurrencyInfo("RON", "Leu"),
                ["RSD"] = new CurrencyInfo("RSD", "Serbischer Dinar"),
                ["RUB"] = new CurrencyInfo("RUB", "Rubel", "₽"),
                ["RWF"] = new CurrencyInfo("RWF", "Ruanda-Franc"),
                ["SAR"] = new CurrencyInfo("SAR", "Saudi Riyal"),
                ["SBD"] = new CurrencyInfo("SBD", "Salomonen-Dollar"),
                ["SCR"] = new CurrencyInfo("SCR", "Seychellen-Rupie", "₹"),
                ["SDG"] = new CurrencyInfo("SDG", "Sudanesisches Pfund"),
                ["SEK"] = new CurrencyInfo("SEK", "Schwedische Krone", "kr"),
                ["SGD"] = new CurrencyInfo("SGD", "Singapur-Dollar"),
                ["SHP"] = new CurrencyInfo("SHP", "St.-Helena-Pfund", "£"),
                ["SLL"] = new CurrencyInfo("SLL", "Leone"),
                ["SOS"] = new CurrencyInfo("SOS", "Somalia-Schilling"),
                ["SRD"] = new CurrencyInfo("SRD", "Suriname-Dollar"),
                ["SSP"] = new CurrencyInfo("SSP", "Südsudanesisches Pfund"),
                ["STN"] = new CurrencyInfo("STN", "Dobra"),
                ["SVC"] = new CurrencyInfo("SVC", "El-Salvador-Colon"),
                ["SYP"] = new CurrencyInfo("SYP", "Syrisches Pfund", "£"),
                ["SZL"] = new CurrencyInfo("SZL", "Lilangeni"),
                ["THB"] = new CurrencyInfo("THB", "Baht", "฿"),
                ["TJS"] = new CurrencyInfo("TJS", "Somoni"),
                ["TMT"] = new CurrencyInfo("TMT", "Turkmenistan-Manat"),
                ["TND"] = new CurrencyInfo("TND", "Tunesischer Dinar"),
                ["TOP"] = new CurrencyInfo("TOP", "Pa'Anga"),
                ["TRY"] = new CurrencyInfo("TRY", "Türkische Lira", "₺"),
                ["TTD"] = new CurrencyInfo("TTD", "Trinidad-und-Tobago-Dollar"),
                ["TWD"] = new CurrencyInfo("TWD", "Neuer Taiwan-Dollar", "元"),
                ["TZS"] = new CurrencyInfo("TZS", "Tansania-Schilling"),
                ["UAH"] = new CurrencyInfo("UAH", "Hrywnja", "₴"),
                ["UGX"] = new CurrencyInfo("UGX", "Uganda-Schilling"),
                ["USD"] = new CurrencyInfo("USD", "US-Dollar", "$"),
                ["UYU"] = new CurrencyInfo("UYU", "Uruguayischer Peso", "₱"),
                ["UZS"] = new CurrencyInfo("UZS", "Usbekistan-Sum"),
                ["VEF"] = new CurrencyInfo("VEF", "Bolivar"),
                ["VND"] = new CurrencyInfo("VND", "Dong"),
                ["VUV"] = new CurrencyInfo("VUV", "Vatu"),
                ["WST"] = new CurrencyInfo("WST", "Tala"),
                ["XAF"] = new CurrencyInfo("XAF", "CFA-Franc"),
                ["XCD"] = new CurrencyInfo("XCD", "Ostkaribischer Dollar"),
                ["XOF"] = new CurrencyInfo("XOF", "CFA-Franc"),
                ["XPF"] = new CurrencyInfo("XPF", "CFP-Franc"),
                ["YER"] = new CurrencyInfo("YER", "Jemen-Rial"),
                ["ZAR"] = new CurrencyInfo("ZAR", "Rand", "R"),
                ["ZMW"] = new CurrencyInfo("ZMW", "Kwacha"),
                ["ZWL"] = new CurrencyInfo("ZWL", "Simbabwe-Dollar"),
            };
    }
}
