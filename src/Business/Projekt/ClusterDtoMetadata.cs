namespace Telrovik.BusinessObjects.Business.Projekt {
	using Telrovik.BusinessObjects.Attributes;
	using Telrovik.BusinessObjects.Common;
	using Telrovik.Shared;
	using System;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
#if SERVER
    using System.Data.Entity;
    using System.Data.SqlTypes;
#endif
    
    [NotMapped, Serializable]
    class ClusterDtoMetadata : ClusterPreviewDto {

        object projektbeginn;
        [ReadOnly(true)]
		public new object Projektbeginn {
			get {
			    return projektbeginn;
			}
			set {
			    if (object.Equals(projektbeginn, value)) {
			        return;
			    }
			    projektbeginn = value;
                OnPropertyChanged("Projektbeginn");
			}
		}

        object projektende;
        [ReadOnly(true)]
		public new object Projektende {
			get {
			    return projektende;
			}
			set {
			    if (object.Equals(projektende, value)) {
			        return;
			    }
			    projektende = value;
                OnPropertyChanged("Projektende");
			}
		}
    }
}
