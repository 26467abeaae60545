/*
 * Concrete list-level Kostenträger DTO that carries booking and planning lock flags and is the
 * base for the more specialised list DTOs registered via KnownType. Each setter returns early on
 * an unchanged value; otherwise it stores the value and calls OnPropertyChanged.
 */
using System;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Extensions;
using Telrovik.BusinessObjects.Permissions;
using System.Runtime.Serialization;
namespace Telrovik.BusinessObjects.Business.Kostenträger
{
  [Serializable]
  [ExtendedPermissions(ExtendedPermission.ErweiterterZugriff)]
  [System.Runtime.Serialization.KnownType(typeof (LeistungKostenträgerListDto))]
  [System.Runtime.Serialization.KnownType(typeof (KostenträgerWithSteuerbarkeitListDto))]
  [System.Runtime.Serialization.KnownType(typeof (ControllingKostenträgerListDto))]
  public class KostenträgerListDto : KostenträgerListBaseDto,
                                     IBusinessBaseBebuchbarDto,
                                     IBusinessBaseObjectDto,
                                     IHasParentDto,
                                     IIdentifiable,
                                     IAccessListControlledDto
  {
    private bool buchungssperre;
    private bool planungssperre;

    /// <summary>
    /// DataMember marks both flags for data-contract serialization, matching the DataContract on
    /// the base class.
    /// </summary>
    [DataMember]
    public bool Buchungssperre
    {
      get => buchungssperre;
      set
      {
        if (buchungssperre == value)
        {
          return;
        }

        buchungssperre = value;
        OnPropertyChanged(nameof(Buchungssperre));
      }
    }

    [DataMember]
    public bool Planungssperre
    {
      get => planungssperre;
      set
      {
        if (planungssperre == value)
        {
          return;
        }

        planungssperre = value;
        OnPropertyChanged(nameof(Planungssperre));
      }
    }
  }
}
