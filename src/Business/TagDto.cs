namespace Telrovik.BusinessObjects.Business {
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
	[EntityDisplay("Tag", "Tags", Gender.Male)]
	public class TagDto : MinimalDto, IHasDeletedState {

        string name;
        [Required, Display(Order = 1), MaxLength(100)]
        public string Name {
			get {
			    return name;
			}
			set {
			    if (string.Equals(name, value, StringComparison.Ordinal)) {
			        return;
			    }
			    name = value;
                OnPropertyChanged("Name");
			}
		}

        bool inRechnung;
        [Display(Order = 2, Name="In Rechnung")]
        [RequiredModule(LicenseModule.Rechnung)]
		public bool InRechnung {
			get {
			    return inRechnung;
			}
			set {
			    if (inRechnung == value) {
			        return;
			    }
			    inRechnung = value;
                OnPropertyChanged("InRechnung");
			}
		}

        bool inAufteilung;
        [Display(Order = 3, Name="In Aufteilung")]
        [RequiredModule(LicenseModule.Rechnung)]
		public bool InAufteilung {
			get {
			    return inAufteilung;
			}
			set {
			    if (inAufteilung == value) {
			        return;
			    }
			    inAufteilung = value;
                OnPropertyChanged("InAufteilung");
			}
		}

        bool isDeleted;
        public bool IsDeleted {
			get {
			    return isDeleted;
			}
			set {
			    if (isDeleted == value) {
			        return;
			    }
			    isDeleted = value;
                OnPropertyChanged("IsDeleted");
			}
		}

        public override string ToString() {
            return Name;
        }
	}
}
