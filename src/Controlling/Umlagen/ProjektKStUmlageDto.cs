/*
 * Umlage typed as IUmlageQuelle of ProjektListDto that names a required Umlagenkostenart and a
 * required Kostenstelle as Ziel. Both appear in the Umlage group, and each notifies only when its
 * value actually changes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Projekt;


namespace Telrovik.BusinessObjects.Controlling.Umlagen
{
	[Serializable]
	[EntityDisplay("Projekt-zu-Kostenstelle-Umlage", "Projekt-zu-Kostenstelle-Umlagen", Gender.Female, IconColorHex = "#5A0033")]
	public class ProjektKStUmlageDto : UmlageDto, IUmlageQuelle<ProjektListDto>
	{
		#region Properties
		private KostenartListDto _Umlagenkostenart;
		[Display(GroupName = Fields.Umlage)]
		[Required]
		[Term(Gender.Female)]
		public KostenartListDto Umlagenkostenart
		{
			get { return _Umlagenkostenart; }
			set { if (!Equals(_Umlagenkostenart, value)) { _Umlagenkostenart = value; OnPropertyChanged(nameof(Umlagenkostenart)); } }
		}

		/// <summary>
		/// The value is required only through the attribute; the setter itself accepts null, so
		/// enforcement depends on whatever evaluates the data annotations.
		/// </summary>
		private KostenstelleListDto _Ziel;
		[Display(GroupName = Fields.Umlage)]
		[Required]
		[Term(Gender.Neuter)]
		public KostenstelleListDto Ziel
		{
			get { return _Ziel; }
			set { if (!Equals(_Ziel, value)) { _Ziel = value; OnPropertyChanged(nameof(Ziel)); } }
		}
		#endregion Properties
	}
}
