/*
 * Abstract detail level of the Bilanzposition types, sitting above the preview base: it adds
 * Kontengruppe and a multiline Bemerkung. Its KnownType attributes let a data contract declared as
 * this base type carry a BilanzpositionDto or a BilanzpositionsebeneDto, the two classes that
 * derive from it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;


namespace Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition
{
	[Serializable]
	[KnownType(typeof(BilanzpositionDto))]
	[KnownType(typeof(BilanzpositionsebeneDto))]
	public abstract class BilanzpositionBaseDto : BilanzpositionPreviewBaseDto, IBusinessBaseObjectDto
	{
		#region Properties
		private string _Kontengruppe;

		[Display(GroupName = Fields.Stammdaten, Order = 1)]
		public string Kontengruppe
		{
			get { return _Kontengruppe; }
			// The comparison is ordinal, so a change in letter case alone, such as "abc" to "ABC",
			// still counts as a change and raises the notification.
			set { if (!String.Equals(_Kontengruppe, value, StringComparison.Ordinal)) { _Kontengruppe = value; OnPropertyChanged(nameof(Kontengruppe)); } }
		}

		private string _Bemerkung;

		[Display(GroupName = Fields.Bemerkung, Order = 1)]
		[DataType(DataType.MultilineText)]
		public string Bemerkung
		{
			get { return _Bemerkung; }
			set { if (!String.Equals(_Bemerkung, value, StringComparison.Ordinal)) { _Bemerkung = value; OnPropertyChanged(nameof(Bemerkung)); } }
		}
		#endregion Properties
	}
}
