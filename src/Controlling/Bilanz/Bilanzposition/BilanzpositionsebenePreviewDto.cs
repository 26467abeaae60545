/*
 * Memberless preview DTO implementing IBusinessBaseSummeDto that carries only the preview base
 * fields and takes its metadata from BilanzpositionsebeneListDto.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition
{
	[Serializable]
	[MetadataType(typeof(BilanzpositionsebeneListDto))]
	public class BilanzpositionsebenePreviewDto : BilanzpositionPreviewBaseDto, IBusinessBaseSummeDto
	{

	}
}
