/*
 * Bundles the cost centres, all groups and personnel categories with EditorDto<PersonDto>, so an
 * editor receives its choice lists in the same data contract.
 */
namespace Telrovik.BusinessObjects.Staff
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using Telrovik.BusinessObjects.Business.Kostenstelle;
	using Telrovik.BusinessObjects.Common;

	[DataContract]
	public class PersonEditorDto : EditorDto<PersonDto>
	{
		[DataMember]
		public IEnumerable<KostenstelleListDto> Kostenstellen { get; set; }

		[DataMember]
		public IEnumerable<GroupListDto> AllGroups { get; set; }

		[DataMember]
		public IEnumerable<PersonalkategorieDto> Kategorien { get; set; }
	}
}
