namespace Telrovik.BusinessObjects.Business.Projekt {
	using Telrovik.BusinessObjects.Attributes;
	using Telrovik.BusinessObjects.Common;
	using Telrovik.BusinessObjects.Permissions;
	using Telrovik.Shared;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.Runtime.Serialization;
#if SERVER
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.SqlTypes;
#endif

	[Serializable]
	[ExtendedPermissions(ExtendedPermission.ErweiterterZugriff)]
	[KnownType(typeof(ControllingProjektListDto)),KnownType(typeof(ProjektWithAbteilungListDto)),KnownType(typeof(ProjektWithPeriodListDto))]
	[DataContract]
	public class ProjektListDto : ProjektListBaseDto, IBusinessBaseBebuchbarDto {

        bool abgeschlossen;
        [DataMember]
		public bool Abgeschlossen {
			get {
			    return abgeschlossen;
			}
			set {
			    if (abgeschlossen == value) {
			        return;
			    }
			    abgeschlossen = value;
                OnPropertyChanged("Abgeschlossen");
			}
		}
	}
}
