using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;
using System;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Business.Kostenart
{
    #region Documentation
    #line 1 "Controlling/Kontengruppe/Api/ListDto.md"
    /// <summary>
    /// Listen-DTO einer Kontengruppe.
    /// </summary>
    #endregion
    [Serializable]
    [DataContract]
    [EntityDisplay("Kontengruppe", "Kontengruppen", Gender.Female, IconColorHex = "#f1c40f")]
    public class KontengruppeListDto : KostenartListBaseDto, IBusinessBaseSummeDto
    { }
}
