/*
 * Extends the group list record with its member persons, its child groups, and who created and
 * last modified it and when. It declares GroupDto as a known type, so a full group can travel
 * where a preview is declared. Every setter compares with object.Equals and calls
 * OnPropertyChanged only on a difference. For the two collections this compares the collection
 * objects, so changing their items in place raises nothing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Common;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Permissions;

namespace Telrovik.BusinessObjects.Staff
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(GroupDto))]
    public class GroupPreviewDto : GroupListDto, IPreviewDto, IHasChangeData
    {
        private IEnumerable<PersonListDto> _persons;

        [Display(Order = 0, Name = "Personen", GroupName = "Personen")]
        [DataMember]
        public IEnumerable<PersonListDto> Persons
        {
            get { return _persons; }
            set
            {
                if (!object.Equals(_persons, value))
                {
                    _persons = value;
                    OnPropertyChanged(nameof(Persons));
                }
            }
        }

        /// <summary>
        /// Children is the list GroupDto.Validate scans for the group's own Id.
        /// </summary>
        private IEnumerable<GroupListDto> _children;

        [Display(Order = 0, Name = "Untergruppen", GroupName = "Untergruppen")]
        [DataMember]
        public IEnumerable<GroupListDto> Children
        {
            get { return _children; }
            set
            {
                if (!object.Equals(_children, value))
                {
                    _children = value;
                    OnPropertyChanged(nameof(Children));
                }
            }
        }

        /// <summary>
        /// Nullable, unlike ModifiedAt, so a record without creation data can carry null here;
        /// object.Equals treats two nulls as equal.
        /// </summary>
        private DateTime? _createdAt;

        [DataMember]
        public DateTime? CreatedAt
        {
            get { return _createdAt; }
            set
            {
                if (!object.Equals(_createdAt, value))
                {
                    _createdAt = value;
                    OnPropertyChanged(nameof(CreatedAt));
                }
            }
        }

        /// <summary>
        /// Compared by object.Equals, so whether a different PersonListDto with the same data
        /// counts as a change depends on how that type defines Equals.
        /// </summary>
        private PersonListDto _createdBy;

        [DataMember]
        public PersonListDto CreatedBy
        {
            get { return _createdBy; }
            set
            {
                if (!object.Equals(_createdBy, value))
                {
                    _createdBy = value;
                    OnPropertyChanged(nameof(CreatedBy));
                }
            }
        }

        /// <summary>
        /// Boxed for object.Equals, which for DateTime compares the tick value; an unset value is
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _modifiedAt;

        [DataMember]
        public DateTime ModifiedAt
        {
            get { return _modifiedAt; }
            set
            {
                if (!object.Equals(_modifiedAt, value))
                {
                    _modifiedAt = value;
                    OnPropertyChanged(nameof(ModifiedAt));
                }
            }
        }

        private PersonListDto _modifiedBy;

        [DataMember]
        public PersonListDto ModifiedBy
        {
            get { return _modifiedBy; }
            set
            {
                if (!object.Equals(_modifiedBy, value))
                {
                    _modifiedBy = value;
                    OnPropertyChanged(nameof(ModifiedBy));
                }
            }
        }


    }
}
