/*
 * Extends PersonListDto with a list of ZeitraumDto periods. Under the data contract, Zeiträume is
 * the one member this class adds, and its setter raises a notification only when a different
 * collection is assigned.
 */
using Telrovik.BusinessObjects.Staff;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Controlling.Kapazitäten
{
    [Serializable]
    [DataContract]
    public class PersonWithZeiträumeListDto : PersonListDto
    {
        private IEnumerable<ZeitraumDto> zeiträume;
        [DataMember]
        public IEnumerable<ZeitraumDto> Zeiträume
        {
            get => zeiträume;
            set
            {
                if (Equals(zeiträume, value))
                    return;
                zeiträume = value;
                OnPropertyChanged(nameof(Zeiträume));
            }
        }
    }
}
