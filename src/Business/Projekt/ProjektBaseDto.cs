namespace Telrovik.BusinessObjects.Business.Projekt {
	using Telrovik.BusinessObjects.Attributes;
	using Telrovik.BusinessObjects.Common;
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
	[KnownType(typeof(ClusterDto))]
	[KnownType(typeof(ProjektDto))]
	public abstract class ProjektBaseDto : ProjektPreviewBaseDto, IBusinessBaseObjectDto {

        string themenfeld;
        [Display(Order = 3, GroupName="Stammdaten")]
		public string Themenfeld {
			get {
			    return themenfeld;
			}
			set {
			    if (string.Equals(themenfeld, value, StringComparison.Ordinal)) {
			        return;
			    }
			    themenfeld = value;
                OnPropertyChanged("Themenfeld");
			}
		}

        string bemerkung;
        [Display(Order = 1, GroupName="Bemerkung")]
		[DataType(DataType.Html)]
		public string Bemerkung {
			get {
			    return bemerkung;
			}
			set {
			    if (string.Equals(bemerkung, value, StringComparison.Ordinal)) {
			        return;
			    }
			    bemerkung = value;
                OnPropertyChanged("Bemerkung");
			}
		}

        protected ProjektBaseDto() {
        }
	}
}
