/*
 * Extends the group preview with parent groups, explicitly assigned function allocations and
 * implicitly allowed functions. It also validates that the group is not listed among its own
 * children. Each collection setter calls OnPropertyChanged only when a different collection object
 * is assigned. Changing items inside an already assigned collection raises nothing.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Common;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Attributes;

namespace Telrovik.BusinessObjects.Staff
{
    [Serializable]
    [DataContract]
    public class GroupDto : GroupPreviewDto, IHasFunctionAllocationsDto, IValidatableObject
    {
        private IEnumerable<GroupListDto> _parents;

        [DataMember]
        public IEnumerable<GroupListDto> Parents
        {
            get { return _parents; }

            set
            {
                if (!object.Equals(_parents, value))
                {
                    _parents = value;
                    OnPropertyChanged("Parents");
                }
            }
        }

        private IEnumerable<FunctionAllocationDto> _functionAllocations;

        /// <summary>
        /// The Display GroupName uses the same name as the fourth DisplayGroup declared on
        /// GroupListDto.
        /// </summary>
        [Display(GroupName = "Funktionsberechtigungen")]
        [DataMember]
        public IEnumerable<FunctionAllocationDto> FunctionAllocations
        {
            get { return _functionAllocations; }

            set
            {
                if (!object.Equals(_functionAllocations, value))
                {
                    _functionAllocations = value;
                    OnPropertyChanged("FunctionAllocations");
                }
            }
        }

        private IEnumerable<FunctionAllocationDto> _implicitAllowedFunctions;

        [DataMember]
        public IEnumerable<FunctionAllocationDto> ImplicitAllowedFunctions
        {
            get { return _implicitAllowedFunctions; }

            set
            {
                if (!object.Equals(_implicitAllowedFunctions, value))
                {
                    _implicitAllowedFunctions = value;
                    OnPropertyChanged("ImplicitAllowedFunctions");
                }
            }
        }

        /// <summary>
        /// Checks only the direct Children list. A null list yields no result, because the
        /// null-conditional Any gives null, which is not true. For example, Id 5 with children Ids
        /// 3 and 5 yields one error tagged with the member "Children".
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (Children?.Any(g => g.Id == Id) == true)
                yield return new ValidationResult("Die Gruppe wurde als eigene Untergruppe hinzugefügt.", new[] { "Children" });
        }
    }
}
