/*
 * Memberless list wrapper that fixes ListDto to KostenstellenSummeDto rows.
 */
using Telrovik.BusinessObjects.Common;


namespace Telrovik.BusinessObjects.Controlling.Umlagen
{
	public class KostenstellenSummeListDto : ListDto<KostenstellenSummeDto>
	{

	}
}
