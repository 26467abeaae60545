/*
 * Option entry whose Value is a bool, offered by the boolean report parameter.
 */
namespace Telrovik.BusinessObjects.Reporting
{
	public class ReportParameterBoolValueDto : ReportParameterValueDto<bool>
	{
	}
}
