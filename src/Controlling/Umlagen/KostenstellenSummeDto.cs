/*
 * Row pairing a Kostenstelle with a currency total; its display names describe Kostenstellen that
 * are not fully redistributed. NotMapped excludes the class from database mapping.
 */
using System;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Telrovik.BusinessObjects.Controlling.Umlagen
{
	[NotMapped]
	[EntityDisplay("nicht vollständig umverteilte Kostenstelle", "nicht vollständig umverteilte Kostenstellen", Gender.Female, IconColorHex = "#5A0033")]
	[Serializable]
	public class KostenstellenSummeDto : Dto
	{
		#region Properties
		private KostenstelleListDto _Kostenstelle;
		[Display(Name = "Kostenstelle")]
		public KostenstelleListDto Kostenstelle
		{
			get { return _Kostenstelle; }
			set { if (!Equals(_Kostenstelle, value)) { _Kostenstelle = value; OnPropertyChanged(nameof(Kostenstelle)); } }
		}

		private decimal _Summe;
		[Display(Name = "Summe")]
		[DataType(DataType.Currency)]
		public decimal Summe
		{
			get { return _Summe; }
			// decimal.Equals compares values and ignores scale, so changing 1.0m to 1.00m raises
			// no notification even though the formatted text would differ.
			set { if (!decimal.Equals(_Summe, value)) { _Summe = value; OnPropertyChanged(nameof(Summe)); } }
		}
		#endregion Properties
	}
}
