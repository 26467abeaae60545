/*
 * Full Kostenart-base record that adds nothing of its own except the IBusinessBaseSummeDto marker.
 * MetadataType takes its data-annotation metadata from KontengruppePreviewDto.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition;
using Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition;
using Telrovik.Shared;
namespace Telrovik.BusinessObjects.Business.Kostenart {
    [MetadataType(typeof(KontengruppePreviewDto))]
    [Serializable]
    public class KontengruppeDto : KostenartBaseDto, IBusinessBaseSummeDto {
        
    }
}
