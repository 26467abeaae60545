/*
 * A ConditionDto that pairs a Prüfung id and a person with an Inverse flag, each notifying only on
 * a real change.
 */
using Telrovik.BusinessObjects.Staff;
using System;

namespace Telrovik.BusinessObjects.Rechnung.WorkflowDefinition
{
	[Serializable]
	public class AuditConditionDto : ConditionDto
	{
		/// <summary>
		/// PrüfungId starts at 0, so assigning 0 before any other value raises nothing.
		/// </summary>
		private int _prüfungId;
		private PersonListDto _person;
		private bool _inverse;

		public int PrüfungId
		{
			get { return _prüfungId; }
			set
			{
				if (_prüfungId == value) return;
				_prüfungId = value;
				OnPropertyChanged();
			}
		}

		public PersonListDto Person
		{
			get { return _person; }
			set
			{
				if (Equals(_person, value)) return;
				_person = value;
				OnPropertyChanged();
			}
		}

		public bool Inverse
		{
			get { return _inverse; }
			set
			{
				if (_inverse == value) return;
				_inverse = value;
				OnPropertyChanged();
			}
		}
	}
}
