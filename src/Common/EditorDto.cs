using System.Collections.Generic;
using Telrovik.BusinessObjects.Editor;
using Telrovik.BusinessObjects.Reporting;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Common
{
    /// <summary>
    /// Dto class for Editors.
    /// </summary>
    /// <typeparam name="TDto">Type of the data transfer object</typeparam>
    [DataContract]
    public class EditorDto<TDto> where TDto : Dto
    {
        /// <summary>
        /// Data transfer object of type <typeparamref name="TDto"/>
        /// </summary>
        [DataMember]
        public TDto Dto { get; set; }

        /// <summary>
        /// Collection of <see cref="ReportDto"/> report definitions that can be applied to the data displayed in the view.
        /// </summary>
        [DataMember]
        public ICollection<ReportDto> Reports { get; set; }

        /// <summary>
        /// Collection of possible <see cref="EditorActionDto"/> actions.
        /// </summary>
        [DataMember]
        public ICollection<EditorActionDto> Actions { get; set; }
    }
}
