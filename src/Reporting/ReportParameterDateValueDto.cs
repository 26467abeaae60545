/*
 * Option entry whose Value is a DateTime, offered by the date report parameter.
 */
using System;

namespace Telrovik.BusinessObjects.Reporting
{
	public class ReportParameterDateValueDto : ReportParameterValueDto<DateTime>
	{
	}
}
