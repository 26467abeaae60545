/*
 * Abstract base for a relation in a workflow definition: an optional SourceId and TargetId, an int
 * Priority, and a collection of ConditionDto items, which may be property or audit conditions.
 * KnownType names the start, ordinary and end relation types for DataContract serialization.
 * Nullable ids are compared with object.Equals, so null equals null and equal values do not
 * notify.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Rechnung.WorkflowDefinition
{
	/// <summary>
	/// Dto-Objekt für Telrovik.BusinessObjects.Rechnung.WorkflowDefinition.Prüfungsbeziehung
	/// </summary>
    [Serializable]
	[KnownType(typeof(StartbeziehungDto))]
	[KnownType(typeof(PrüfungsbeziehungDto))]
	[KnownType(typeof(EndbeziehungDto))]
	public abstract class PrüfungsbeziehungBaseDto : MinimalDto
    {
		private int? sourceId;
		public int? SourceId
		{
			get => this.sourceId;
			set {
				if (Equals(this.sourceId, value)) return;
				this.sourceId = value;
				OnPropertyChanged(nameof(SourceId));
			}
		}

		private int? targetId;
		public int? TargetId
		{
			get => this.targetId;
			set {
				if (Equals(this.targetId, value)) return;
				this.targetId = value;
				OnPropertyChanged(nameof(TargetId));
			}
		}

		private int priority;
		public int Priority
		{
			get => this.priority;
			set {
				if (this.priority == value) return;
				this.priority = value;
				OnPropertyChanged(nameof(Priority));
			}
		}

		private ICollection<ConditionDto> conditions;
		public ICollection<ConditionDto> Conditions
		{
			get => this.conditions;
			set {
				if (Equals(this.conditions, value)) return;
				this.conditions = value;
				OnPropertyChanged(nameof(Conditions));
			}
		}
	}
}
