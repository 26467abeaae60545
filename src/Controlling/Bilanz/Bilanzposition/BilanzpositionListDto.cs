/*
 * Concrete list-level DTO implementing IBusinessBaseBebuchbarDto; beside the shared list fields it
 * adds only the Kontenseite Seite, which notifies only when the side actually changes.
 */
using System;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Business;


namespace Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition
{
	[Serializable]
	[EntityDisplay("Bilanzposition", "Bilanzpositionen", Gender.Female)]
	public class BilanzpositionListDto : BilanzpositionListBaseDto, IBusinessBaseBebuchbarDto
	{
		#region Properties
		private Kontenseite _Seite;
		public Kontenseite Seite
		{
			get { return _Seite; }
			set { if (_Seite != value) { _Seite = value; OnPropertyChanged(nameof(Seite)); } }
		}
		#endregion Properties
	}
}
