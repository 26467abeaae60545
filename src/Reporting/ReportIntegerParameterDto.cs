/*
 * Integer report parameter that registers its integer option type for serialization.
 */
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Reporting
{
	[KnownType(typeof(ReportParameterIntegerValueDto))]
	public class ReportIntegerParameterDto : ReportParameterDto<int>
	{
	}
}
