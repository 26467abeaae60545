/*
 * Holds one decimal value keyed by an optional AGroupId and an optional BGroupId.
 */
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Controlling
{
    public class ControllingColumnValue
    {
        public int? AGroupId {  get; set; }
        public int? BGroupId { get; set; }        
        public decimal Value { get; set; }
    }
}
