/*
 * Memberless detail DTO implementing IBusinessBaseSummeDto; unlike BilanzpositionDto it has no
 * Seite, and it takes its metadata from BilanzpositionsebenePreviewDto.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business;

namespace Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition
{
	[Serializable]
	[MetadataType(typeof(BilanzpositionsebenePreviewDto))]
	public class BilanzpositionsebeneDto : BilanzpositionBaseDto, IBusinessBaseSummeDto
	{

	}
}
