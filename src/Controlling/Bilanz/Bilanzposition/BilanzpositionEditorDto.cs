/*
 * Editor DTO with no members of its own that fixes the generic editor base to
 * BilanzpositionBaseDto and BilanzpositionsebeneListDto.
 */
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Business;


namespace Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition
{
	public class BilanzpositionEditorDto : BusinessBaseObjectEditorDto<BilanzpositionBaseDto, BilanzpositionsebeneListDto>
	{
	}
}
