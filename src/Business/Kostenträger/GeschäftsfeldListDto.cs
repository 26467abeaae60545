/*
 * List-level Geschäftsfeld DTO with no members of its own; it adds only an EntityDisplay label,
 * neuter gender and icon colour.
 */
using System;
using Telrovik.BusinessObjects.Attributes;
namespace Telrovik.BusinessObjects.Business.Kostenträger
{
  [Serializable]
  [EntityDisplay("Geschäftsfeld", "Geschäftsfelder", Gender.Neuter, IconColorHex = "#840000")]
  public class GeschäftsfeldListDto : KostenträgerListBaseDto,
                                      IBusinessBaseSummeDto
  {
  }
}
