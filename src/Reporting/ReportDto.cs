/*
 * Describes one report by name, title and comment, together with its parameters. The four
 * KnownType attributes let serialization restore each concrete parameter subclass from the
 * abstract element type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Reporting
{
	[KnownType(typeof(ReportBoolParameterDto))]
	[KnownType(typeof(ReportDateParameterDto))]
	[KnownType(typeof(ReportIntegerParameterDto))]
	[KnownType(typeof(ReportStringParameterDto))]
	public class ReportDto
	{
		public string Name { get; set; }

		public string Title { get; set; }

		public string Comment { get; set; }

		public ICollection<ReportParameterDto> Parameters { get; set; }
	}
}
