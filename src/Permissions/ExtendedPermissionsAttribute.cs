/*
 * Class attribute carrying one ExtendedPermission value. Inherited = true lets reflection that
 * asks for inherited attributes find it on derived classes.
 */
using System;

namespace Telrovik.BusinessObjects.Permissions
{
	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	public class ExtendedPermissionsAttribute : Attribute
	{
		public ExtendedPermissionsAttribute(ExtendedPermission permissions)
		{
			ExtendedPermissions = permissions;
		}

		public ExtendedPermission ExtendedPermissions { get; }
	}
}
