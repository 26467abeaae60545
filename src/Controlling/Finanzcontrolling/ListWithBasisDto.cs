/*
 * Extends ListDto<T> with the currently chosen Basis and the list of bases that can be chosen.
 */
using Telrovik.BusinessObjects.Common;
using System.Collections.Generic;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling
{
    public class ListWithBasisDto<T> : ListDto<T> where T : Dto
    {
        public BasisDto Basis { get; set; }
        public IEnumerable<BasisDto> AvailableBasis { get; set; }
    }
}
