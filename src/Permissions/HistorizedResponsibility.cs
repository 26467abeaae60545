/*
 * Historized entry that adds only the IsVerantwortlicher flag to the base.
 */
namespace Telrovik.BusinessObjects.Permissions
{
	public class HistorizedResponsibility : HistorizedPermissionBase
	{
		public bool IsVerantwortlicher { get; set; }
	}
}
