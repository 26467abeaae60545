/*
 * Extends the generic list of VerteilungsartDto entries with the Kostenart and Kostenstelle
 * collections that go along with the list.
 */
using System.Collections.Generic;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Controlling.IBL
{
  public class VerteilungsartList : ListDto<VerteilungsartDto>
  {
    public IEnumerable<KostenartListDto> Kostenarts { get; set; }

    public IEnumerable<KostenstelleListDto> Kostenstelles { get; set; }
  }
}
