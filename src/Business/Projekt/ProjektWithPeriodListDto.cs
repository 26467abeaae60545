namespace Telrovik.BusinessObjects.Business.Projekt {
	using Telrovik.BusinessObjects.Attributes;
	using Telrovik.BusinessObjects.Common;
	using Telrovik.Shared;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.Runtime.Serialization;
#if SERVER
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.SqlTypes;
#endif

	[Serializable]
	[DataContract]
	public class ProjektWithPeriodListDto : ProjektListDto {

        bool isInCurrentPeriod;
        [DataMember]
		public bool IsInCurrentPeriod {
			get {
			    return isInCurrentPeriod;
			}
			set {
			    if (isInCurrentPeriod == value) {
			        return;
			    }
			    isInCurrentPeriod = value;
                OnPropertyChanged("IsInCurrentPeriod");
			}
		}
	}
}
