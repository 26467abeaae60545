namespace Telrovik.BusinessObjects.Business {
	using Telrovik.BusinessObjects.Attributes;
	using Telrovik.BusinessObjects.Common;
	using Telrovik.BusinessObjects.Extensions;
	using Telrovik.Shared;
	using System;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.Runtime.Serialization;
#if SERVER
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.SqlTypes;
#endif

	[Serializable]
	[EntityDisplay("Leistungstyp", "Leistungstypen", Gender.Male, IconResourceString = "LeistungstypIcon")]
	[Browsable(true)]
	[KnownType(typeof(AnyLeistungstypDto))]
	public class LeistungstypDto : MinimalDto, IHasOrder {

        string name;
        [Required, DisplayPart(1), Display(Order = 1), MaxLength(50)]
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

        string remark;
		[Display(Order = 2, Name="Bemerkung")]
		public string Remark {
			get {
			    return remark;
			}
			set {
			    if (string.Equals(remark, value, StringComparison.Ordinal)) {
			        return;
			    }
			    remark = value;
                OnPropertyChanged("Remark");
			}
		}

        int order;
        public int Order {
			get {
			    return order;
			}
			set {
			    if (order == value) {
			        return;
			    }
			    order = value;
                OnPropertyChanged("Order");
			}
		}

        bool isSteuerbar;
        [Display(Order = 3, Name="Steuerbar")]
        [RequiredModule(LicenseModule.Rechnung)]
		public bool IsSteuerbar {
			get {
			    return isSteuerbar;
			}
			set {
			    if (isSteuerbar == value) {
			        return;
			    }
			    isSteuerbar = value;
                OnPropertyChanged("IsSteuerbar");
			}
		}

        public override bool Equals(object obj) {
            return !(obj is AnyLeistungstypDto) && base.Equals(obj);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        #region Any
		private static readonly EntityDisplayAttribute displayAttribute = typeof(LeistungstypDto).GetAttribute<EntityDisplayAttribute>();

		public static AnyLeistungstypDto Any { get; } = new AnyLeistungstypDto();

		[Serializable]
		public sealed class AnyLeistungstypDto : LeistungstypDto, IAnyObject, ISpecialObject {
			public AnyLeistungstypDto() {
                Name = string.Empty;
			}

            public override bool Equals(object obj) {
                return obj is AnyLeistungstypDto;
            }

            public override int GetHashCode() {
                return -544208901;
            }

            public override string ToString() {
                return $"(Alle {displayAttribute.PluralName})";
            }
		}
        #endregion
    }
}
