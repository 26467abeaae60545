/*
 * Concrete preview-tier Finanzposition with the IBusinessBaseBebuchbarDto marker, taking its
 * display metadata from FinanzpositionListDto.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition
{
    [Serializable]
    [MetadataType(typeof(FinanzpositionListDto))]
    public class FinanzpositionPreviewDto : FinanzpositionPreviewBaseDto, Business.IBusinessBaseBebuchbarDto
    {
    }
}
