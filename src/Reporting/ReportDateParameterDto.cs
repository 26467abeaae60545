/*
 * Report parameter of type DateTime that registers its date option type for serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Reporting
{
	[KnownType(typeof(ReportParameterDateValueDto))]
	public class ReportDateParameterDto : ReportParameterDto<DateTime>
	{
	}
}
