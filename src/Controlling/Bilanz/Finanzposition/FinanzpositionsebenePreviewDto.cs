/*
 * Preview-tier Finanzpositionsebene, adding only the IBusinessBaseSummeDto marker and metadata
 * from FinanzpositionsebeneListDto.
 */
using Telrovik.BusinessObjects.Business;
using System;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition
{
    [Serializable]
    [MetadataType(typeof(FinanzpositionsebeneListDto))]
    public class FinanzpositionsebenePreviewDto : FinanzpositionPreviewBaseDto, IBusinessBaseSummeDto
    {
    }
}
