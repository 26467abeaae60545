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
	public class ProjektWithAbteilungListDto : ProjektListDto {

        int? kostenstelleId;
        public int? KostenstelleId {
			get {
			    return kostenstelleId;
			}
			set {
			    if (System.Nullable.Equals(kostenstelleId, value)) {
			        return;
			    }
			    kostenstelleId = value;
                OnPropertyChanged("KostenstelleId");
			}
		}
	}
}
