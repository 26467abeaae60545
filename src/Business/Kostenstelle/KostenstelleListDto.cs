using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition;
using Telrovik.BusinessObjects.Extensions;
using Telrovik.BusinessObjects.Permissions;
using Telrovik.BusinessObjects.Staff;
using Telrovik.Shared;
using System;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Business.Kostenstelle {
    #region KostenstelleListDto


    /// <summary>
    /// Andere Stammdatenentitäten haben ggf. eine Art "Kostenstelle" als Attribut und benutzen da diese KostenstelleListDto.
    /// Dabei handelt es sich aber auch nur um eine fachliche Sache. Technisch, was beispielsweise die Backendlogik angeht ist diese "Kostenstelle" nicht dasselbe wie Bussiness.Kostenstelle.Kostenstelle
    /// </summary>
    [ExtendedPermissions(ExtendedPermission.ErweiterterZugriff)]
    [Serializable] 
    public class KostenstelleListDto : KostenstelleListBaseDto, IBusinessBaseBebuchbarDto {

        /// <summary>
        /// Both lock flags are data members, so they reach the client with the list object. The
        /// setters raise PropertyChanged only when the value actually changes.
        /// </summary>
        private bool _buchungssperre;
        [DataMember]
        public bool Buchungssperre { get => _buchungssperre; set { if (_buchungssperre == value) return; _buchungssperre = value; OnPropertyChanged(nameof(Buchungssperre)); } }

        /// <summary>
        /// Same pattern as Buchungssperre, with its own notification name.
        /// </summary>
        private bool _planungssperre;
        [DataMember]
        public bool Planungssperre { get => _planungssperre; set { if (_planungssperre == value) return; _planungssperre = value; OnPropertyChanged(nameof(Planungssperre)); } }
    }
    #endregion
}
