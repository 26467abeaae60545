/*
 * Boolean report parameter whose two description properties look up the option marked true or
 * false. SingleOrDefault returns null when no option matches and throws when two do.
 */
using System.Linq;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Reporting
{
	[KnownType(typeof(ReportParameterBoolValueDto))]
	public class ReportBoolParameterDto : ReportParameterDto<bool>
	{
		public string TrueDescription => Values.OfType<ReportParameterBoolValueDto>().SingleOrDefault(v => v.Value)?.Description;

		public string FalseDescription => Values.OfType<ReportParameterBoolValueDto>().SingleOrDefault(v => !v.Value)?.Description;
	}
}
