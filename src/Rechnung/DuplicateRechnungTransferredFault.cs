/*
 * Data-contract fault payload that carries only the Sequenznummer string of the affected Rechnung.
 */
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Rechnung
{
    [DataContract]
    public class DuplicateRechnungTransferredFault
    {
        [DataMember]
        public string Sequenznummer { get; set; }
    }
}
