/*
 * String report parameter that registers its string option type for serialization.
 */
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Reporting
{
	[KnownType(typeof(ReportParameterStringValueDto))]
	public class ReportStringParameterDto : ReportParameterDto<string>
	{
	}
}
