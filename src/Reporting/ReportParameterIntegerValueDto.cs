/*
 * Option entry whose Value is an int, offered by the integer report parameter.
 */
namespace Telrovik.BusinessObjects.Reporting
{
	public class ReportParameterIntegerValueDto : ReportParameterValueDto<int>
	{
	}
}
