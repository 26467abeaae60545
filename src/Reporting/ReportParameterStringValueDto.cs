/*
 * Option entry whose Value is a string, offered by the string report parameter.
 */
namespace Telrovik.BusinessObjects.Reporting
{
	public class ReportParameterStringValueDto : ReportParameterValueDto<string>
	{
	}
}
