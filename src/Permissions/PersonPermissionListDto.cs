/*
 * Adds an ActualGroupIds integer collection to the staff person list entry. DataMember includes it
 * in data contract serialization, and the setter notifies only on a different value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Permissions
{
	[DataContract, Serializable]
	public class PersonPermissionListDto : Telrovik.BusinessObjects.Staff.PersonListDto
	{
		IEnumerable<int> _actualGroupIds = default;

		[DataMember]
		public IEnumerable<int> ActualGroupIds
		{
			get
			{
				return _actualGroupIds;
			}

			set
			{
				if (object.Equals(this._actualGroupIds, value))
					return;

				this._actualGroupIds = value;
				OnPropertyChanged("ActualGroupIds");
			}
		}
	}
}
