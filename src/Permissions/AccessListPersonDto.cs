/*
 * Describes one person's entry in an access list: the person, a PermissionAccess value and two
 * ExtendedPermission values, one of them named as denied. Each setter raises the inherited change
 * notification only on a real change, and entries sort by the person.
 */
using System;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;

namespace Telrovik.BusinessObjects.Permissions
{
	[Serializable]
	public class AccessListPersonDto : MinimalDto, IComparable
	{
		PersonListDto _principal = default;

		public PersonListDto Principal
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

		PermissionAccess _permission = default;

		public PermissionAccess Permission
		{
			get
			{
				return _permission;
			}

			set
			{
				if (this._permission == value)
					return;

				this._permission = value;
				OnPropertyChanged("Permission");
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

		/// <summary>
		/// Kept apart from ExtendedPermissions, so a single entry carries both ExtendedPermission
		/// values side by side.
		/// </summary>
		ExtendedPermission _deniedExtendedPermissions = default;

		public ExtendedPermission DeniedExtendedPermissions
		{
			get
			{
				return _deniedExtendedPermissions;
			}

			set
			{
				if (this._deniedExtendedPermissions == value)
					return;

				this._deniedExtendedPermissions = value;
				OnPropertyChanged("DeniedExtendedPermissions");
			}
		}

		public override int CompareTo(object obj)
		{
			// Compares by Principal. A null Principal on this side yields 0, so such an entry
			// sorts as equal to any other entry.
			return (obj is AccessListPersonDto other) ? Principal?.CompareTo(other.Principal) ?? 0 : base.CompareTo(obj);
		}
	}
}
