/*
 * Historized period that adds a write flag and extended permissions.
 */
namespace Telrovik.BusinessObjects.Permissions
{
	public class HistorizedPermission : HistorizedPermissionBase
	{
		public bool CanWrite { get; set; }

		public ExtendedPermission ExtendedPermissions { get; set; }
	}
}
