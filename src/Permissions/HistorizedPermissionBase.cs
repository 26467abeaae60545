/*
 * Base for historized entries: a From date, a nullable Until date and a person for each bound.
 * KnownType lets data contract serialization carry both subclasses.
 */
using System;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Permissions
{
	[KnownType(typeof(HistorizedPermission))]
	[KnownType(typeof(HistorizedResponsibility))]
	public class HistorizedPermissionBase
	{
		public DateTime From { get; set; }

		public DateTime? Until { get; set; }

		public Telrovik.BusinessObjects.Staff.PersonListDto PersonFrom { get; set; }

		public Telrovik.BusinessObjects.Staff.PersonListDto PersonUntil { get; set; }
	}
}
