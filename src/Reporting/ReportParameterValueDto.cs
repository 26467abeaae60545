/*
 * Option entries for report parameters. The untyped base holds the display Description so that
 * mixed lists can share one element type, and the generic subclass adds the typed Value.
 */
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Reporting
{
	[KnownType(typeof(ReportParameterBoolValueDto))]
	[KnownType(typeof(ReportParameterDateValueDto))]
	[KnownType(typeof(ReportParameterIntegerValueDto))]
	[KnownType(typeof(ReportParameterStringValueDto))]
	public abstract class ReportParameterValueDto
	{
		public string Description { get; set; }
	}

	public abstract class ReportParameterValueDto<T> : ReportParameterValueDto
	{
		public T Value { get; set; }
	}
}
