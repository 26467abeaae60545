/*
 * Full Finanzpositionsebene tier, adding only the IBusinessBaseSummeDto marker and metadata from
 * FinanzpositionsebenePreviewDto.
 */
using Telrovik.BusinessObjects.Business;
using System;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition
{
    [Serializable]
    [MetadataType(typeof(FinanzpositionsebenePreviewDto))]
    public class FinanzpositionsebeneDto : FinanzpositionBaseDto, IBusinessBaseSummeDto
    {
    }
}
