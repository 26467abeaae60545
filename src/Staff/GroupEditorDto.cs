/*
 * Extends the generic editor payload for GroupDto with lists of groups and persons as list DTOs.
 * Unlike the DTOs themselves, these auto-properties raise no change notification.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Common;
using System.Security.Claims;

namespace Telrovik.BusinessObjects.Staff
{
    [DataContract]
    public class GroupEditorDto : EditorDto<GroupDto>
    {
        [DataMember]
        public IEnumerable<GroupListDto> AllGroups { get; set; }

        [DataMember]
        public IEnumerable<PersonListDto> AllPersons { get; set; }
    }
}
