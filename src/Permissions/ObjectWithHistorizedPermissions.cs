/*
 * Pairs one business object with a sequence of historized entries typed as their shared base.
 */
using System.Collections.Generic;

namespace Telrovik.BusinessObjects.Permissions
{
	public class ObjectWithHistorizedPermissions
	{
		public Telrovik.BusinessObjects.Business.BusinessBaseObjectListDto PermissionedObject { get; set; }

		public IEnumerable<HistorizedPermissionBase> HistorizedPermissions { get; set; }
	}
}
