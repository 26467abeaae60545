/*
 * Concrete detail DTO implementing IBusinessBaseBebuchbarDto. On top of BilanzpositionBaseDto it
 * adds the Kontenseite Seite and a read-only collection of KostenartListDto entries, and it takes
 * display metadata from BilanzpositionPreviewDto through MetadataType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;


namespace Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition
{
	[Serializable]
	[MetadataType(typeof(BilanzpositionPreviewDto))]
	public class BilanzpositionDto : BilanzpositionBaseDto, IBusinessBaseBebuchbarDto
	{
		#region Properties
		private Kontenseite _Seite;
		public Kontenseite Seite
		{
			get { return _Seite; }
			set { if (_Seite != value) { _Seite = value; OnPropertyChanged(nameof(Seite)); } }
		}

		private IEnumerable<KostenartListDto> _AktiveKostenartzuordnungen;

		[ReadOnly(true)]
		[Display(GroupName = Fields.Kostenartzuordnung)]
		public IEnumerable<KostenartListDto> AktiveKostenartzuordnungen
		{
			get { return _AktiveKostenartzuordnungen; }
			// The static Equals compares references unless the collection type overrides Equals,
			// so handing in a new sequence with the same items still counts as a change and raises
			// the notification.
			set { if (!Equals(_AktiveKostenartzuordnungen, value)) { _AktiveKostenartzuordnungen = value; OnPropertyChanged(nameof(AktiveKostenartzuordnungen)); } }
		}
		#endregion Properties
	}
}
