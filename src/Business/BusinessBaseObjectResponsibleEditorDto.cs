/*
 * Adds a serialized People collection of PersonListDto entries to the parent-aware editor DTO,
 * carried alongside the edited item and its Parents; the class has no behaviour of its own.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;

namespace Telrovik.BusinessObjects.Business
{
    [DataContract]
    public abstract class BusinessBaseObjectResponsibleEditorDto<T, TParent> : BusinessBaseObjectEditorDto<T, TParent>
        where T : BusinessBaseObjectListDto, IBusinessBaseObjectDto
        where TParent : BusinessBaseObjectListDto
    {
        [DataMember]
        public IEnumerable<PersonListDto> People { get; set; }
    }
}
