namespace Telrovik.BusinessObjects.Business.Projekt {
	using Telrovik.BusinessObjects.Attributes;
	using Telrovik.BusinessObjects.Common;
	using Telrovik.Shared;
	using System;
	using System.ComponentModel.DataAnnotations;
#if SERVER
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.SqlTypes;
#endif

	[Serializable]
	[EntityDisplay("Cluster", "Cluster", Gender.Male, IconColorHex = "#042c77")]
	public class ClusterListDto : ProjektListBaseDto, IBusinessBaseSummeDto {
	}
}
