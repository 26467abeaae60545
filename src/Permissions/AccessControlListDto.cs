/*
 * Holds four collections for one access list: person and group entries, plus separate person and
 * group lists typed as PersonPermissionListDto and GroupPermissionListDto. Each setter stores the
 * new reference and raises the inherited change notification. It skips the notification when the
 * same value is assigned again.
 */
using System;
using System.Collections.Generic;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Permissions
{
	[Serializable]
	public class AccessControlListDto : MinimalDto
	{

		IEnumerable<AccessListPersonDto> _persons = default;

		public IEnumerable<AccessListPersonDto> Persons
		{
			get
			{
				return _persons;
			}

			set
			{
				// object.Equals falls back to reference comparison for collection types that do
				// not override Equals. Refilling the same instance therefore raises nothing.
				if (object.Equals(this._persons, value))
					return;

				this._persons = value;
				OnPropertyChanged("Persons");
			}
		}

		IEnumerable<PersonPermissionListDto> _availablePersons = default;

		public IEnumerable<PersonPermissionListDto> AvailablePersons
		{
			get
			{
				return _availablePersons;
			}

			set
			{
				if (object.Equals(this._availablePersons, value))
					return;

				this._availablePersons = value;
				OnPropertyChanged("AvailablePersons");
			}
		}

		IEnumerable<AccessListGroupDto> _groups = default;

		public IEnumerable<AccessListGroupDto> Groups
		{
			get
			{
				return _groups;
			}

			set
			{
				if (object.Equals(this._groups, value))
					return;

				this._groups = value;
				OnPropertyChanged("Groups");
			}
		}

		IEnumerable<GroupPermissionListDto> _availableGroups = default;

		public IEnumerable<GroupPermissionListDto> AvailableGroups
		{
			get
			{
				return _availableGroups;
			}

			set
			{
				if (object.Equals(this._availableGroups, value))
					return;

				this._availableGroups = value;
				OnPropertyChanged("AvailableGroups");
			}
		}
	}
}
