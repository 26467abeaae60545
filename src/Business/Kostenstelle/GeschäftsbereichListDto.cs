/*
 * Declares the list-level Geschäftsbereich DTO, which has no members of its own and adds only an
 * EntityDisplay label, gender and icon colour to KostenstelleListBaseDto.
 */
using System;
using Telrovik.BusinessObjects.Attributes;
namespace Telrovik.BusinessObjects.Business.Kostenstelle
{
  [Serializable]
  [EntityDisplay("Geschäftsbereich", "Geschäftsbereiche", Gender.Male, IconColorHex = "#116200")]
  public class GeschäftsbereichListDto : KostenstelleListBaseDto,
                                         IBusinessBaseSummeDto
  {
  }
}
