/*
 * Extends EditorDto<T> with a Parents collection marked as a data member, so it is serialized with
 * the edited item; TParent must itself be a BusinessBaseObjectListDto.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Business
{
    [DataContract]
    public abstract class BusinessBaseObjectEditorDto<T, TParent> : EditorDto<T>
        where T : BusinessBaseObjectListDto, IBusinessBaseObjectDto
        where TParent : BusinessBaseObjectListDto
    {
        [DataMember]
        public IEnumerable<TParent> Parents { get; set; }
    }
}
