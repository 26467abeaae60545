/*
 * Describes one group's entry in an access list: the group, a write flag and a set of extended
 * permissions. Setters skip the notification on unchanged values, and entries sort by their group.
 */
using System;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;

namespace Telrovik.BusinessObjects.Permissions
{
	[Serializable]
	public class AccessListGroupDto : MinimalDto
	{
		GroupListDto _principal = default;

		public GroupListDto Principal
		{
			get
			{
				return _principal;
			}

			set
			{
				if (object.Equals(this._principal, value))
					return;

				this._principal = value;
				OnPropertyChanged("Principal");
			}
		}

		bool _canWrite = default;

		public bool CanWrite
		{
			get
			{
				return _canWrite;
			}

			set
			{
				if (this._canWrite == value)
					return;

				this._canWrite = value;
				OnPropertyChanged("CanWrite");
			}
		}

		ExtendedPermission _extendedPermissions = default;

		public ExtendedPermission ExtendedPermissions
		{
			get
			{
				return _extendedPermissions;
			}

			set
			{
				if (this._extendedPermissions == value)
					return;

				this._extendedPermissions = value;
				OnPropertyChanged("ExtendedPermissions");
			}
		}

		public override int CompareTo(object obj)
		{
			// Two entries compare by Principal. If this entry's Principal is null the result is 0,
			// and objects that are not entries fall back to the base comparison.
			return (obj is AccessListGroupDto other) ? Principal?.CompareTo(other.Principal) ?? 0 : base.CompareTo(obj);
		}
	}
}
