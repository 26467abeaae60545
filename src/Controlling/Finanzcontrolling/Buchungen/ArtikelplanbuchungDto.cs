/*
 * Holds an article plan booking: a quantity, an article reference, a unit price and an overall
 * amount on top of what PlanbuchungDto carries. Each setter returns early when the new value
 * equals the stored one, and otherwise stores it and calls OnPropertyChanged with the property
 * name. The attributes supply validation and display metadata and name ArtikelbuchungMetadata as
 * the metadata type.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;


using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;
using Telrovik.BusinessObjects.Business.Kostenart;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
	[EntityDisplay("Artikelplanbuchung", "Artikelplanbuchungen", Gender.Female, IconColorHex = "#5A0033")]
    [MetadataType(typeof(ArtikelbuchungMetadata))]
	[Serializable]
	public class ArtikelplanbuchungDto : PlanbuchungDto, IArtikelbuchungDto
	{
		// Fields...
		private int _Menge;
		private Controlling.Finanzcontrolling.Artikel.ArtikelListDto _Artikel;
		private decimal _Einzelpreis;
		private decimal _Betrag;

		[Required]
		[Display(Order = 6, Name="Menge", GroupName="Stammdaten")]
		public int Menge
		{
			get { return _Menge; }
			set
			{
				if (_Menge == value) return;
				 _Menge = value; 
				OnPropertyChanged("Menge");
			}
		}

		[Required]
		[Display(Order = 3, Name="Artikel", GroupName="Stammdaten")]
		public Controlling.Finanzcontrolling.Artikel.ArtikelListDto Artikel
		{
			get { return _Artikel; }
			set
			{
				if (Object.Equals(_Artikel, value)) return;
				 _Artikel = value; 
				OnPropertyChanged("Artikel");
			}
		}

		[Display(Order = 7, Name="Einzelpreis", GroupName="Stammdaten")]
		[DataType(DataType.Currency)]
		public decimal Einzelpreis
		{
			get { return _Einzelpreis; }
			set
			{
				// decimal.Equals compares numeric value and ignores scale, so assigning 5.00m over
				// 5.0m counts as no change and raises no notification.
				if (decimal.Equals(_Einzelpreis, value)) return;
				 _Einzelpreis = value; 
				OnPropertyChanged("Einzelpreis");
			}
		}

		/// <summary>
		/// Overrides the base amount only to relabel it Gesamtbetrag and mark it read-only for
		/// display; nothing here derives it from Menge and Einzelpreis, so it holds whatever a
		/// caller assigns.
		/// </summary>
		[Display(Order = 11, GroupName="^", Name="Gesamtbetrag")]
		[DataType(DataType.Currency)]
		[ReadOnly(true)]
		public override decimal Betrag
		{
			get { return _Betrag; }
			set
			{
				if (decimal.Equals(_Betrag, value)) return;
				 _Betrag = value; 
				OnPropertyChanged("Betrag");
			}
		}
	}
}
