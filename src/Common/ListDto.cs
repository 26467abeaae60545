using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Common
{
    /// <summary>
    /// Liste von Objekten, die der Server an den Client überträgt.
    /// </summary>
    [Serializable, DataContract]
    public class ListDto<T> where T : Dto
    {
        /// <summary>
        /// Any IEnumerable is accepted. Serializers enumerate it, so a lazy query runs only at
        /// serialization time.
        /// </summary>
        [DataMember]
        public IEnumerable<T> Items { get; set; }
    }
}
