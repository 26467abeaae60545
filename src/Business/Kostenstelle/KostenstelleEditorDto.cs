/*
 * Editor DTO that binds BusinessBaseObjectResponsibleEditorDto to KostenstelleBaseDto and
 * GeschäftsbereichListDto and adds nothing else.
 */
namespace Telrovik.BusinessObjects.Business.Kostenstelle
{
  public class KostenstelleEditorDto : BusinessBaseObjectResponsibleEditorDto<KostenstelleBaseDto, GeschäftsbereichListDto>
  {
  }
}
