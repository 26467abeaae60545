/*
 * Abstract preview base for Kostenstelle DTOs and its concrete subclass KostenstellePreviewDto.
 * The DisplayGroup attributes number the groups that Display attributes name through GroupName,
 * such as Stammdaten and Steuerung. The base adds an area number and audit fields for creation,
 * modification and deletion. The subclass adds booking and planning locks and the responsible
 * persons. Every setter returns early on an equal value, so OnPropertyChanged fires only on a
 * change.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Extensions;
using Telrovik.BusinessObjects.Staff;
using Telrovik.Shared;

namespace Telrovik.BusinessObjects.Business.Kostenstelle {
    [DisplayGroup(1, "Stammdaten")]
    [DisplayGroup(2, "Steuerung")]
    [DisplayGroup(3, "Bemerkung")]
    [DisplayGroup(4, "Artikel")]
    [DisplayGroup(5, "Kapazitäten")]
    [DisplayGroup(6, "Kostenträger")]
    [DisplayGroup(7, "Projekte")]
    [KnownType(typeof(KostenstelleBaseDto))]
    [KnownType(typeof(GeschäftsbereichPreviewDto))]
    [KnownType(typeof(KostenstellePreviewDto))]
    [Serializable]
    public abstract class KostenstellePreviewBaseDto : KostenstelleListBaseDto, INotDeletable, IPreviewDto, IHasChangeData {

        private int _bereich;
        public int Bereich { get => _bereich; set { if (_bereich == value) return; _bereich = value; OnPropertyChanged(nameof(Bereich)); } }

        /// <summary>
        /// CreatedAt and DeletedAt are nullable, so an unset value is null. ModifiedAt below is not
        /// nullable and holds DateTime.MinValue until assigned.
        /// </summary>
        private System.DateTime? _createdAt;

        public System.DateTime? CreatedAt { get => _createdAt; set { if (_createdAt == value) return; _createdAt = value; OnPropertyChanged(nameof(CreatedAt)); } }

        /// <summary>
        /// Person fields compare with the static object.Equals, so nulls on either side are handled
        /// and otherwise the person DTO's own Equals decides.
        /// </summary>
        private Telrovik.BusinessObjects.Staff.PersonListDto _createdBy;
        public Telrovik.BusinessObjects.Staff.PersonListDto CreatedBy { get => _createdBy; set { if (Equals(_createdBy, value)) return; _createdBy = value; OnPropertyChanged(nameof(CreatedBy)); } }

        private System.DateTime _modifiedAt;
        public System.DateTime ModifiedAt { get => _modifiedAt; set { if (_modifiedAt == value) return; _modifiedAt = value; OnPropertyChanged(nameof(ModifiedAt)); } }

        private Telrovik.BusinessObjects.Staff.PersonListDto _modifiedBy;
        public Telrovik.BusinessObjects.Staff.PersonListDto ModifiedBy { get => _modifiedBy; set { if (Equals(_modifiedBy, value)) return; _modifiedBy = value; OnPropertyChanged(nameof(ModifiedBy)); } }

        private System.DateTime? _deletedAt;
        
        public System.DateTime? DeletedAt { get => _deletedAt; set { if (_deletedAt == value) return; _deletedAt = value; OnPropertyChanged(nameof(DeletedAt)); } }

        private Telrovik.BusinessObjects.Staff.PersonListDto _deletedBy;
        public Telrovik.BusinessObjects.Staff.PersonListDto DeletedBy { get => _deletedBy; set { if (Equals(_deletedBy, value)) return; _deletedBy = value; OnPropertyChanged(nameof(DeletedBy)); } }
    }

        /// <summary>
        /// Concrete preview that takes its annotation metadata from KostenstelleListDto via
        /// MetadataType and carries the lock flags and responsible persons.
        /// </summary>
        [MetadataType(typeof(KostenstelleListDto))]
    [Serializable]
    public class KostenstellePreviewDto : KostenstellePreviewBaseDto, IBusinessBaseBebuchbarDto, IResponsible {

        private bool _buchungssperre;
        /// <summary>
        /// Shown in group Steuerung at Order 4, after Planungssperre at Order 3. Both flags are
        /// tied to the Finance license module.
        /// </summary>
        [Display(Name = "Buchung", Description = "Gesperrt", Order = 4, GroupName = "Steuerung"), RequiredModule(LicenseModule.Finance)]
        public bool Buchungssperre { get => _buchungssperre; set { if (_buchungssperre == value) return; _buchungssperre = value; OnPropertyChanged(nameof(Buchungssperre)); } }

        private bool _planungssperre;
        [Display(Name = "Planung", Description = "Gesperrt", Order = 3, GroupName = "Steuerung"), RequiredModule(LicenseModule.Finance)]
        public bool Planungssperre { get => _planungssperre; set { if (_planungssperre == value) return; _planungssperre = value; OnPropertyChanged(nameof(Planungssperre)); } }

        private Telrovik.BusinessObjects.Staff.PersonListDto _verantwortlicher;
        /// <summary>
        /// Required: a null Verantwortlicher fails data-annotation validation, while Stellvertreter
        /// may stay null.
        /// </summary>
        [Required]
        [Display(Name = "Verantwortlicher", Order = 3, GroupName = "Stammdaten")]
        [Term(Gender.Male)]
        public Telrovik.BusinessObjects.Staff.PersonListDto Verantwortlicher { get => _verantwortlicher; set { if (Equals(_verantwortlicher, value)) return; _verantwortlicher = value; OnPropertyChanged(nameof(Verantwortlicher)); } }

        private Telrovik.BusinessObjects.Staff.PersonListDto _stellvertreter;
        [Display(Name = "Stellvertreter", Order = 4, GroupName = "Stammdaten")]
        [Term(Gender.Male)]
        public Telrovik.BusinessObjects.Staff.PersonListDto Stellvertreter { get => _stellvertreter; set { if (Equals(_stellvertreter, value)) return; _stellvertreter = value; OnPropertyChanged(nameof(Stellvertreter)); } }
    }
}
