/*
 * Plain holder for a person, a deletion flag, that person's Teilzeitblöcke and one Austritt date
 * per BasisDto.BasisType key.
 */
using System;
using System.Collections.Generic;
using Telrovik.BusinessObjects.Controlling.Finanzcontrolling;
using Telrovik.BusinessObjects.Staff;

namespace Telrovik.BusinessObjects.Controlling.Kapazitäten
{
  public class KapazitätPersonInfo
  {
    public PersonListDto Person { get; set; }
    public bool IsDeleted { get; set; }

    public IEnumerable<TeilzeitblockDto> Teilzeitblöcke { get; set; }
    public Dictionary<BasisDto.BasisType, DateTime> Austritt { get; set; }
  }
}
