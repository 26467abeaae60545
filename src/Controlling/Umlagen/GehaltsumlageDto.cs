/*
 * Gehaltsumlage settings built on UmlageDto and typed as an IUmlageQuelle of KostenstelleListDto.
 * It holds two required Kostenart references, administrative and productive, plus optional
 * exclusion collections of Kostenstellen, Kostenträger and Projekte, each in its own display
 * group. Each setter assigns the value and calls OnPropertyChanged only when the new value differs
 * according to the static Equals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;


namespace Telrovik.BusinessObjects.Controlling.Umlagen
{
	[Serializable]
	[EntityDisplay("Gehaltsumlage", "Gehaltsumlagen", Gender.Female, IconColorHex = "#5A0033")]
	public class GehaltsumlageDto : UmlageDto, IUmlageQuelle<KostenstelleListDto>
	{
		#region Properties

		/// <summary>
		/// The value is required only through the attribute; the setter itself accepts null, so
		/// enforcement depends on whatever evaluates the data annotations.
		/// </summary>
		private KostenartListDto _AdministrativeKostenart;
		[Display(Name = "Administrative Kostenart", GroupName = Fields.Umlage)]
		[Required]
		public KostenartListDto AdministrativeKostenart
		{
			get { return _AdministrativeKostenart; }
			set { if (!Equals(_AdministrativeKostenart, value)) { _AdministrativeKostenart = value; OnPropertyChanged(nameof(AdministrativeKostenart)); } }
		}

		private KostenartListDto _ProduktiveKostenart;
		[Display(Name = "Produktive Kostenart", GroupName = Fields.Umlage)]
		[Required]
		public KostenartListDto ProduktiveKostenart
		{
			get { return _ProduktiveKostenart; }
			set { if (!Equals(_ProduktiveKostenart, value)) { _ProduktiveKostenart = value; OnPropertyChanged(nameof(ProduktiveKostenart)); } }
		}

		/// <summary>
		/// The exclusion collections have no initializer and no Required attribute, so they start
		/// as null, and code reading them must handle null as well as an empty collection.
		/// </summary>
		private ICollection<KostenstelleListDto> _AusgeschlosseneKostenstellen;
		[Display(GroupName = Fields.AusgeschlosseneKostenstellen)]
		public ICollection<KostenstelleListDto> AusgeschlosseneKostenstellen
		{
			get { return _AusgeschlosseneKostenstellen; }
			// Replacing the collection instance raises a notification, but adding or removing
			// items in the existing collection does not, because this class calls
			// OnPropertyChanged only from its setters.
			set { if (!Equals(_AusgeschlosseneKostenstellen, value)) { _AusgeschlosseneKostenstellen = value; OnPropertyChanged(nameof(AusgeschlosseneKostenstellen)); } }
		}

		private ICollection<KostenträgerListDto> _AusgeschlosseneKostenträger;
		[Display(GroupName = Fields.AusgeschlosseneKostenträger)]
		public ICollection<KostenträgerListDto> AusgeschlosseneKostenträger
		{
			get { return _AusgeschlosseneKostenträger; }
			set { if (!Equals(_AusgeschlosseneKostenträger, value)) { _AusgeschlosseneKostenträger = value; OnPropertyChanged(nameof(AusgeschlosseneKostenträger)); } }
		}

		private ICollection<ProjektListDto> _AusgeschlosseneProjekte;
		[Display(GroupName = Fields.AusgeschlosseneProjekte)]
		public ICollection<ProjektListDto> AusgeschlosseneProjekte
		{
			get { return _AusgeschlosseneProjekte; }
			set { if (!Equals(_AusgeschlosseneProjekte, value)) { _AusgeschlosseneProjekte = value; OnPropertyChanged(nameof(AusgeschlosseneProjekte)); } }
		}
		#endregion Properties
	}
}
