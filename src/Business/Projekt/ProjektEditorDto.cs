namespace Telrovik.BusinessObjects.Business.Projekt {
	using Telrovik.BusinessObjects.Attributes;
	using Telrovik.BusinessObjects.Business.Kostenstelle;
	using Telrovik.BusinessObjects.Business.Kostenträger;
	using Telrovik.BusinessObjects.Common;
	using Telrovik.Shared;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.Runtime.Serialization;
#if SERVER
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.SqlTypes;
#endif

	[DataContract]
	public class ProjektEditorDto : BusinessBaseObjectResponsibleEditorDto<ProjektBaseDto, ClusterListDto> {
        [DataMember]
		public IEnumerable<KostenstelleListBaseDto> Kostenstellen { get; set; }

        [DataMember]
		public IEnumerable<GeschäftsfeldListDto> Geschäftsfelder { get; set; }
	}
}
