/*
 * Abstract base for one audit step of a workflow definition, holding its name, an int color, the
 * assigned persons and groups, and flags that affect who may audit. KnownType lists the two
 * concrete step types so DataContract serialization can restore them through this base type. Every
 * setter returns early on an equal value and otherwise stores it and calls OnPropertyChanged with
 * the property name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;

namespace Telrovik.BusinessObjects.Rechnung.WorkflowDefinition
{
    /// <summary>
    /// Dto-Objekt für Telrovik.BusinessObjects.Rechnung.WorkflowDefinition.Prüfung
    /// </summary>
    [Serializable]
    [KnownType(typeof(AufteilungsprüfungDto))]
    [KnownType(typeof(RechnungsprüfungDto))]
	public abstract class PrüfungDto : MinimalDto
	{
		private string name;
		public string Name
		{
			get => this.name;
			set {
				if (string.Equals(this.name, value, StringComparison.Ordinal)) return;
				this.name = value;
				OnPropertyChanged(nameof(Name));
			}
		}

		private int color;
		public int Color
		{
			get => this.color;
			set {
				if (this.color == value) return;
				this.color = value;
				OnPropertyChanged(nameof(Color));
			}
		}

		/// <summary>
		/// Only assigning a new collection passes through this setter; adding or removing items in
		/// the current one raises nothing here.
		/// </summary>
		private ICollection<PersonListDto> persons;
		public ICollection<PersonListDto> Persons
		{
			get => this.persons;
			set {
				if (Equals(this.persons, value)) return;
				this.persons = value;
				OnPropertyChanged(nameof(Persons));
			}
		}

		private ICollection<GroupListDto> groups;
		/// <summary>
		/// Same as Persons: compared with object.Equals, and changes inside the assigned collection
		/// are not observed by this setter.
		/// </summary>
		public ICollection<GroupListDto> Groups
		{
			get => this.groups;
			set
			{
				if (Equals(this.groups, value)) return;
				this.groups = value;
				OnPropertyChanged(nameof(Groups));
			}
		}

		private bool canRechnungsverantwortlichAudit;
		public bool CanRechnungsverantwortlicherAudit
		{
			get => canRechnungsverantwortlichAudit;
			set
			{
				if (canRechnungsverantwortlichAudit == value) return;
				canRechnungsverantwortlichAudit = value;
				OnPropertyChanged(nameof(CanRechnungsverantwortlicherAudit));
			}
		}

		private bool canKostenstelleAudit;
		public bool CanKostenstelleAudit
		{
			get => canKostenstelleAudit;
			set
			{
				if (canKostenstelleAudit == value) return;
				canKostenstelleAudit = value;
				OnPropertyChanged(nameof(CanKostenstelleAudit));
			}
		}

		private bool requireObjectPermissions;
		public bool RequireObjectPermissions
		{
			get => this.requireObjectPermissions;
			set
			{
				if (this.requireObjectPermissions == value) return;
				this.requireObjectPermissions = value;
				OnPropertyChanged(nameof(RequireObjectPermissions));
			}
		}

		/// <summary>
		/// Determines whether persons that already audited the invoice are allowed to audit it again.
		/// </summary>
		private bool excludePreviousAuditors;
		public bool ExcludePreviousAuditors
		{
			get => this.excludePreviousAuditors;
			set
			{
				if (this.excludePreviousAuditors == value) return;
				this.excludePreviousAuditors = value;
				OnPropertyChanged(nameof(ExcludePreviousAuditors));
			}
		}

		private string groupName;
		public string GroupName
		{
			get => this.groupName;
			set
			{
				if (string.Equals(this.groupName, value, StringComparison.Ordinal)) return;
				this.groupName = value;
				OnPropertyChanged(nameof(GroupName));
			}
		}
	}
}
