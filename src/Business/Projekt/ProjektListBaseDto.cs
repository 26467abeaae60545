namespace Telrovik.BusinessObjects.Business.Projekt {
	using Telrovik.BusinessObjects.Attributes;
	using Telrovik.BusinessObjects.Common;
	using Telrovik.BusinessObjects.Extensions;
	using Telrovik.Shared;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Runtime.Serialization;
#if SERVER
    using System.Data.Entity;
    using System.Data.SqlTypes;
#endif

	[Serializable]
	[EntityDisplay("Projekt", "Projekte", Gender.Neuter, IconColorHex = "#042c77")]
	[KnownType(typeof(AnyProjektListBaseDto))]
	[KnownType(typeof(NonEmptyProjektListBaseDto))]
	[KnownType(typeof(EmptyProjektListBaseDto))]
	[BaseType(typeof(ProjektDto))]
	[KnownType(typeof(ClusterListDto)),KnownType(typeof(ProjektListDto)),KnownType(typeof(ProjektPreviewBaseDto))]
	[DataContract]
	public abstract class ProjektListBaseDto : BusinessBaseObjectListDto {
        public override bool Equals(object obj) {
            return !(obj is AnyProjektListBaseDto) && !(obj is NonEmptyProjektListBaseDto) && !(obj is EmptyProjektListBaseDto) && base.Equals(obj);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        protected ProjektListBaseDto() {
        }

        #region Any, NonEmpty and Empty
		private static readonly EntityDisplayAttribute displayAttribute = typeof(ProjektListBaseDto).GetAttribute<EntityDisplayAttribute>();

		public static ProjektListBaseDto Any { get; } = new AnyProjektListBaseDto();

		public static ProjektListBaseDto NonEmpty { get; } = new NonEmptyProjektListBaseDto();

		public static ProjektListBaseDto Empty { get; } = new EmptyProjektListBaseDto();

		[Serializable, NotMapped, DataContract]
		public sealed class AnyProjektListBaseDto : ProjektListBaseDto, IAnyObject, ISpecialObject {
			public AnyProjektListBaseDto() {
				Nummer = string.Empty;
				Name = ToString();
			}

            public override bool Equals(object obj) {
                return obj is AnyProjektListBaseDto;
            }

            public override int GetHashCode() {
                return 168456624;
            }

            public override string ToString() {
                return $"(Alle {displayAttribute.PluralName})";
            }
		}

		[Serializable, NotMapped, DataContract]
		public sealed class NonEmptyProjektListBaseDto : ProjektListBaseDto, INonEmptyObject, ISpecialObject {
			public NonEmptyProjektListBaseDto() {
				Nummer = string.Empty;
				Name = ToString();
			}

            public override bool Equals(object obj) {
                return obj is NonEmptyProjektListBaseDto;
            }

            public override int GetHashCode() {
                return 168456624;
            }

            public override string ToString() {
                return $"(Mit {displayAttribute.Name})";
            }
		}

		[Serializable, NotMapped, DataContract]
		public sealed class EmptyProjektListBaseDto : ProjektListBaseDto, IEmptyObject, ISpecialObject {
			public EmptyProjektListBaseDto() {
				Nummer = string.Empty;
				Name = ToString();
			}

            public override bool Equals(object obj) {
                return obj is EmptyProjektListBaseDto;
            }

            public override int GetHashCode() {
                return 168456624;
            }

            public override string ToString() {
                return $"(Ohne {displayAttribute.Name})";
            }
		}
        #endregion
    }
}
