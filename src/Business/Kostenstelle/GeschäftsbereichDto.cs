/*
 * Declares the full Geschäftsbereich DTO, which adds nothing to KostenstelleBaseDto and takes its
 * annotation metadata from GeschäftsbereichPreviewDto via MetadataType.
 */
using System;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
namespace Telrovik.BusinessObjects.Business.Kostenstelle
{
  [Serializable]
  [System.ComponentModel.DataAnnotations.MetadataType(typeof (GeschäftsbereichPreviewDto))]
  public class GeschäftsbereichDto : KostenstelleBaseDto,
                                     IBusinessBaseSummeDto
  {
  }
}
