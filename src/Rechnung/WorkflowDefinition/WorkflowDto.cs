/*
 * Holds one workflow definition: who last changed it and when, a free-text comment, the ValidAfter
 * date, and the collections of relations and audit steps. Each setter stores a new value and calls
 * OnPropertyChanged only when it differs from the current one.
 */
using System;
using System.Collections.Generic;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;

namespace Telrovik.BusinessObjects.Rechnung.WorkflowDefinition {
    /// <summary>
    /// Dto-Objekt für Telrovik.BusinessObjects.Rechnung.WorkflowDefinition.Workflow
    /// </summary>
    [Serializable]
	public class WorkflowDto : MinimalDto
	{
		private DateTime modifiedAt;
		public DateTime ModifiedAt
		{
			get => this.modifiedAt;
			set {
				// DateTime.Equals compares ticks only, so a value that differs just in Kind raises
				// no notification.
				if (Equals(this.modifiedAt, value)) return;
				this.modifiedAt = value;
				OnPropertyChanged(nameof(ModifiedAt));
			}
		}

		private PersonListDto modifiedBy;
		public PersonListDto ModifiedBy
		{
			get => this.modifiedBy;
			set {
				if (Equals(this.modifiedBy, value)) return;
				this.modifiedBy = value;
				OnPropertyChanged(nameof(ModifiedBy));
			}
		}

		private string comment;
		public string Comment
		{
			get => this.comment;
			set {
				if (this.comment == value) return;
				this.comment = value;
				OnPropertyChanged(nameof(Comment));
			}
		}

		private DateTime validAfter;
		public DateTime ValidAfter
		{
			get => this.validAfter;
			set {
				if (Equals(this.validAfter, value)) return;
				this.validAfter = value;
				OnPropertyChanged(nameof(ValidAfter));
			}
		}

		private ICollection<PrüfungsbeziehungBaseDto> beziehungen;
		/// <summary>
		/// Typed as the abstract base, so the collection can mix start, ordinary and end relations.
		/// </summary>
		public ICollection<PrüfungsbeziehungBaseDto> Beziehungen
		{
			get => this.beziehungen;
			set {
				if (Equals(this.beziehungen, value)) return;
				this.beziehungen = value;
				OnPropertyChanged(nameof(Beziehungen));
			}
		}

		private ICollection<PrüfungDto> prüfungen;
		public ICollection<PrüfungDto> Prüfungen
		{
			get => this.prüfungen;
			set {
				if (Equals(this.prüfungen, value)) return;
				this.prüfungen = value;
				OnPropertyChanged(nameof(Prüfungen));
			}
		}
	}
}
