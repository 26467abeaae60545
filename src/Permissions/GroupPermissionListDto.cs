/*
 * Adds an AllParentIds integer collection to the staff group list entry. The setter raises the
 * inherited notification only when object.Equals reports a different value.
 */
using System;
using System.Collections.Generic;

namespace Telrovik.BusinessObjects.Permissions
{
	[Serializable]
	public class GroupPermissionListDto : Telrovik.BusinessObjects.Staff.GroupListDto
	{
		IEnumerable<int> _allParentIds = default;

		public IEnumerable<int> AllParentIds
		{
			get
			{
				return _allParentIds;
			}

			set
			{
				if (object.Equals(this._allParentIds, value))
					return;

				this._allParentIds = value;
				OnPropertyChanged("AllParentIds");
			}
		}
	}
}
