/*
 * Plain holder for an error message, the BusinessBaseObjectListDto it concerns and the persons
 * involved. It raises no change notifications.
 */
using Telrovik.BusinessObjects.Business;
using Telrovik.BusinessObjects.Staff;
using System.Collections.Generic;

namespace Telrovik.BusinessObjects.Controlling.Kapazitäten
{
    public class KapazitätsverteilungError
    {
        public string Message { get; set; }
        public BusinessBaseObjectListDto Object { get; set; }
        public IEnumerable<PersonListDto> Persons { get; set; }
    }
}
