/*
 * Root of the Bilanzposition hierarchy at the list level, holding the fields that every list,
 * preview and detail variant in this namespace shares: Präfix, the AnzeigenGuV report flag,
 * HasFooterSum and the read-only Gruppe. Its KnownType attributes name the list, preview-base and
 * ebene list types so that a contract typed as this base can carry them, and BaseType points at
 * BilanzpositionDto.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business;
using Telrovik.BusinessObjects.Common;


namespace Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition
{
	[Serializable]
	[KnownType(typeof(BilanzpositionListDto))]
	[KnownType(typeof(BilanzpositionPreviewBaseDto))]
	[KnownType(typeof(BilanzpositionsebeneListDto))]
	[EntityDisplay("Bilanzposition", "Bilanzpositionen", Gender.Female)]
	[BaseType(typeof(BilanzpositionDto))]
	public abstract class BilanzpositionListBaseDto : BusinessBaseObjectListDto, IHasFooterSum, IHasPräfix
	{
		/// <summary>
		/// The members take default numbering, so Aktiva is 0 and Umlage is 3. Inserting a member
		/// in between shifts the numbers of every member after it.
		/// </summary>
		public enum Bilanzgruppe
		{
			Aktiva,
			Passiva,
			GuV,
			Umlage
		}

		#region Properties
		private string _Präfix;

		[Display(GroupName = Fields.Stammdaten, Order = 2)]
		public string Präfix
		{
			get { return _Präfix; }
			set { if (!string.Equals(_Präfix, value)) { _Präfix = value; OnPropertyChanged(nameof(Präfix)); } }
		}

		private bool _AnzeigenGuV;

		[Display(GroupName = Fields.Steuerung, Name = "Anzeigen in Bilanz/GuV-Berichten", Order = 5)]
		public bool AnzeigenGuV
		{
			get { return _AnzeigenGuV; }
			set { if (_AnzeigenGuV != value) { _AnzeigenGuV = value; OnPropertyChanged(nameof(AnzeigenGuV)); } }
		}

		private bool _HasFooterSum;
		public bool HasFooterSum
		{
			get { return _HasFooterSum; }
			set { if (_HasFooterSum != value) { _HasFooterSum = value; OnPropertyChanged(nameof(HasFooterSum)); } }
		}

		private Bilanzgruppe _Gruppe;

		[ReadOnly(true)]
		[Display(GroupName = Fields.Steuerung, Order = 2)]
		public Bilanzgruppe Gruppe
		{
			get { return _Gruppe; }
			set { if (_Gruppe != value) { _Gruppe = value; OnPropertyChanged(nameof(Gruppe)); } }
		}
		#endregion Properties
	}
}
