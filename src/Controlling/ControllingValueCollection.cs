/*
 * Bundles two lists of business objects, AGroupObjects and BGroupObjects, with
 * ControllingColumnValue entries that carry matching group id fields, plus a flag marking the data
 * as frozen.
 */
using System.Collections.Generic;
using Telrovik.BusinessObjects.Business;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Controlling
{
    public class ControllingValueCollection
    {
        public IEnumerable<BusinessBaseObjectListDto> AGroupObjects { get; set; }
        public IEnumerable<BusinessBaseObjectListDto> BGroupObjects { get; set; }
        public IEnumerable<ControllingColumnValue> Values { get; set; }
        public bool IsFrozenData { get; set; }
    }
}
