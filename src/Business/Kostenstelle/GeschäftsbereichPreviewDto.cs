/*
 * Declares the preview-level Geschäftsbereich DTO, which has no members of its own; its
 * MetadataType points at GeschäftsbereichListDto, so annotations are looked up there.
 */
using System;
using Telrovik.BusinessObjects.Common;
namespace Telrovik.BusinessObjects.Business.Kostenstelle
{
  [Serializable]
  [System.ComponentModel.DataAnnotations.MetadataType(typeof (GeschäftsbereichListDto))]
  public class GeschäftsbereichPreviewDto : KostenstellePreviewBaseDto,
                                            IBusinessBaseSummeDto
  {
  }
}
