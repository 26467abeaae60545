/*
 * Abstract preview level between the list root and the detail base. It adds the read-only
 * Deckungsbeitrag and the created, modified and deleted timestamps and persons that go with
 * IHasChangeData, and it marks the type INotDeletable. The DisplayGroup attributes number the
 * Stammdaten, Steuerung, Kostenartzuordnung and Bemerkung groups 1, 2, 3 and 5; the Display
 * attributes throughout the hierarchy refer to these groups by GroupName.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;


namespace Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition
{
	[KnownType(typeof(BilanzpositionBaseDto))]
	[KnownType(typeof(BilanzpositionPreviewDto))]
	[KnownType(typeof(BilanzpositionsebenePreviewDto))]
	[DisplayGroup(1, Fields.Stammdaten)]
	[DisplayGroup(2, Fields.Steuerung)]
	[DisplayGroup(3, Fields.Kostenartzuordnung)]
	[DisplayGroup(5, Fields.Bemerkung)]
	[Serializable]
	public abstract class BilanzpositionPreviewBaseDto : BilanzpositionListBaseDto, INotDeletable, IPreviewDto, IHasChangeData
	{
		#region Properties
		private int? _Deckungsbeitrag;

		[ReadOnly(true)]
		[Display(GroupName = Fields.Steuerung, Order = 3)]
		public int? Deckungsbeitrag
		{
			get { return _Deckungsbeitrag; }
			// The lifted != on int? treats null and 0 as different, so clearing a value of 0 to
			// null raises the notification, while setting null to null does not.
			set { if (_Deckungsbeitrag != value) { _Deckungsbeitrag = value; OnPropertyChanged(nameof(Deckungsbeitrag)); } }
		}

		private DateTime? _CreatedAt;
		public DateTime? CreatedAt
		{
			get { return _CreatedAt; }
			set { if (_CreatedAt != value) { _CreatedAt = value; OnPropertyChanged(nameof(CreatedAt)); } }
		}

		private PersonListDto _CreatedBy;
		public PersonListDto CreatedBy
		{
			get { return _CreatedBy; }
			set { if (!Equals(_CreatedBy, value)) { _CreatedBy = value; OnPropertyChanged(nameof(CreatedBy)); } }
		}

		/// <summary>
		/// Unlike CreatedAt and DeletedAt, this timestamp is not nullable, so an object that was
		/// never set reports DateTime.MinValue rather than null.
		/// </summary>
		private DateTime _ModifiedAt;
		public DateTime ModifiedAt
		{
			get { return _ModifiedAt; }
			set { if (!Equals(_ModifiedAt, value)) { _ModifiedAt = value; OnPropertyChanged(nameof(ModifiedAt)); } }
		}

		private PersonListDto _ModifiedBy;
		public PersonListDto ModifiedBy
		{
			get { return _ModifiedBy; }
			set { if (!Equals(_ModifiedBy, value)) { _ModifiedBy = value; OnPropertyChanged(nameof(ModifiedBy)); } }
		}

		private DateTime? _DeletedAt;
		public DateTime? DeletedAt
		{
			get { return _DeletedAt; }
			set { if (_DeletedAt != value) { _DeletedAt = value; OnPropertyChanged(nameof(DeletedAt)); } }
		}

		private PersonListDto _DeletedBy;
		public PersonListDto DeletedBy
		{
			get { return _DeletedBy; }
			set { if (!Equals(_DeletedBy, value)) { _DeletedBy = value; OnPropertyChanged(nameof(DeletedBy)); } }
		}
		#endregion Properties
	}
}
