/*
 * Memberless list DTO implementing IBusinessBaseSummeDto, the counterpart of BilanzpositionListDto
 * without a Seite, with its own singular and plural display names.
 */
using System;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition
{
	[Serializable]
	[EntityDisplay("Bilanzpositionsebene", "Bilanzpositionsebenen", Gender.Female)]
	public class BilanzpositionsebeneListDto : BilanzpositionListBaseDto, IBusinessBaseSummeDto
	{

	}
}
