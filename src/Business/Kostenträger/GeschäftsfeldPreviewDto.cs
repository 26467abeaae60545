/*
 * Declares no members of its own, inheriting its shape from KostenträgerPreviewBaseDto and taking
 * display metadata from GeschäftsfeldListDto through MetadataType.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Business.Kostenträger
{
    [Serializable]
    [MetadataType(typeof(GeschäftsfeldListDto))]
    public class GeschäftsfeldPreviewDto : KostenträgerPreviewBaseDto, IBusinessBaseSummeDto, IBusinessBaseObjectDto, IHasParentDto, IIdentifiable
    {
    }
}
