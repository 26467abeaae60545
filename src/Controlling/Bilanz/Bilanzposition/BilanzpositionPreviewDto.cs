/*
 * Concrete preview DTO implementing IBusinessBaseBebuchbarDto: it adds the Kontenseite Seite,
 * shown second in the Steuerung group, and draws display metadata from BilanzpositionListDto
 * through MetadataType.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business;

namespace Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition
{
	[Serializable]
	[MetadataType(typeof(BilanzpositionListDto))]
	public class BilanzpositionPreviewDto : BilanzpositionPreviewBaseDto, IBusinessBaseBebuchbarDto
	{
		#region Properties
		private Kontenseite _Seite;

		[Display(GroupName = Fields.Steuerung, Order = 2)]
		public Kontenseite Seite
		{
			get { return _Seite; }
			set { if (_Seite != value) { _Seite = value; OnPropertyChanged(nameof(Seite)); } }
		}
		#endregion Properties
	}
}
