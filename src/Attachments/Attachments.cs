/*
 * Message and data contracts for file attachments and for tasks attached to entities. Uploads and
 * downloads travel as WCF message contracts whose metadata sits in SOAP headers, so a file Stream
 * can be the only body member. FileDto, TaskDto and TaskStatusListItemDto share one setter
 * pattern: compare with the stored value and, only on a change, store it and call
 * OnPropertyChanged. A task keeps its history as a collection of status entries, and its latest
 * status and creator are computed from that collection on every read.
 */
using Telrovik.BusinessObjects.Common;
using System;
using System.IO;
using System.ServiceModel;

namespace Telrovik.BusinessObjects.Attachments
{
    /// <summary>
    /// Request to download one file: FileId selects the file and EntityDto the entity it belongs
    /// to; MustUnderstand makes the receiver reject the message if it cannot process either header.
    /// </summary>
    [MessageContract]
    public class AttachmentDownloadRequest
    {
        [MessageHeader(MustUnderstand = true)] public int FileId;
        [MessageHeader(MustUnderstand = true)] public Dto EntityDto;
    }
}

namespace Telrovik.BusinessObjects.Attachments
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Attributes;
    using Staff;

    /// <summary>
    /// Metadata of one uploaded attachment: name, size, uploader, upload time and description,
    /// without the file content.
    /// </summary>
    [EntityDisplay("Anhang", "Anhänge", Gender.Male)]
    [Serializable]
    public class FileDto : MinimalDto
    {
        #region Private Felder

        private string _Name;
        private long _Size;
        private PersonListDto _UploadedBy;
        private DateTime _UploadedAt;
        private string _Beschreibung;
        #endregion
        #region Public Eigenschaften

        public string Name
        {
            get { return _Name; }
            set
            {
                // Ordinal comparison is case-sensitive, so renaming "a.pdf" to "A.pdf" raises a
                // notification, while assigning null over null raises none.
                if (string.Equals(_Name, value, StringComparison.Ordinal)) return;

                _Name = value;
                this.OnPropertyChanged(nameof(Name));
            }
        }

        public long Size
        {
            get { return _Size; }
            set
            {
                if (_Size == value) return;

                _Size = value;
                this.OnPropertyChanged(nameof(Size));
            }
        }

        public PersonListDto UploadedBy
        {
            get { return _UploadedBy; }
            set
            {
                // The static Equals handles null on either side and uses PersonListDto's own
                // Equals, so assigning the same person again raises no notification.
                if (Equals(_UploadedBy, value)) return;

                _UploadedBy = value;
                this.OnPropertyChanged(nameof(UploadedBy));
            }
        }

        public DateTime UploadedAt
        {
            get { return _UploadedAt; }
            set
            {
                // DateTime equality compares ticks only, so a value differing just in Kind counts
                // as unchanged and raises no notification.
                if (DateTime.Equals(_UploadedAt, value)) return;

                _UploadedAt = value;
                this.OnPropertyChanged(nameof(UploadedAt));
            }
        }

        public string Beschreibung
        {
            get { return _Beschreibung; }
            set
            {
                if (string.Equals(_Beschreibung, value, StringComparison.Ordinal)) return;

                _Beschreibung = value;
                this.OnPropertyChanged(nameof(Beschreibung));
            }
        }

        #endregion
    }
}

namespace Telrovik.BusinessObjects.Attachments
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;

    [MessageContract]
    public class AttachedFileInfo
    {
        [MessageHeader(MustUnderstand = true)]
        public Int32 Id;
    }
}

namespace Telrovik.BusinessObjects.Attachments
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Attributes;
    using System.ComponentModel.DataAnnotations;
    using Staff;

    /// <summary>
    /// A task attached to an entity: a responsible person, a due date, a description and a status
    /// history.
    /// </summary>
    [EntityDisplay("Aufgabe", "Aufgaben", Gender.Female)]
    [Serializable]
    public class TaskDto : MinimalDto
    {
        #region Private Felder

        private PersonListDto _Verantwortlicher;
        private IEnumerable<TaskStatusListItemDto> _StatusList;
        private DateTime? _Fälligkeitsdatum;
        private string _Beschreibung;

        #endregion

        #region Public Eigenschaften

        /// <summary>
        /// Required marks the person as mandatory; the Display orders place Beschreibung first (0),
        /// Verantwortlicher second (1) and Fälligkeitsdatum third (2).
        /// </summary>
        [Required]
        [Display(Order = 1)]
        public PersonListDto Verantwortlicher
        {
            get { return _Verantwortlicher; }
            set
            {
                if (Equals(_Verantwortlicher, value)) return;

                _Verantwortlicher = value;
                this.OnPropertyChanged(nameof(Verantwortlicher));
            }
        }

        public IEnumerable<TaskStatusListItemDto> StatusList
        {
            get { return _StatusList; }
            set
            {
                // For an ordinary collection this compares references, so assigning a new list
                // with the same entries still counts as a change and raises the events.
                if (Equals(_StatusList, value)) return;

                _StatusList = value;
                // LatestStatus and CreatedById have no setters and derive from StatusList, so they
                // are announced here; without these calls, bound views would keep showing stale
                // values.
                this.OnPropertyChanged(nameof(LatestStatus));
                this.OnPropertyChanged(nameof(CreatedById));
                this.OnPropertyChanged(nameof(StatusList));
            }
        }

        /// <summary>
        /// Picks the entry with the newest ChangedAt: with entries at 09:00 and 11:00 the 11:00
        /// entry wins; yields null when StatusList is null or empty, and on equal times the earlier
        /// entry in the list wins because the sort is stable.
        /// </summary>
        public TaskStatusListItemDto LatestStatus => StatusList?.OrderByDescending(s => s.ChangedAt)
            .FirstOrDefault();

        /// <summary>
        /// Takes the Person id of the entry with the oldest ChangedAt, i.e. whoever made the first
        /// status change; null when the list is null or empty or that entry has no Person.
        /// </summary>
        public int? CreatedById => StatusList?.OrderBy(s => s.ChangedAt).FirstOrDefault()
            ?.Person?.Id;

        [Display(Order = 2)]
        [DataType(DataType.Date)]
        public DateTime? Fälligkeitsdatum
        {
            get { return _Fälligkeitsdatum; }
            set
            {
                // Comparing two nullable dates: two nulls are equal, and null against a date
                // counts as a change.
                if (Equals(_Fälligkeitsdatum, value)) return;

                _Fälligkeitsdatum = value;
                this.OnPropertyChanged(nameof(Fälligkeitsdatum));
            }
        }

        [Required]
        [Display(Order = 0)]
        public string Beschreibung
        {
            get { return _Beschreibung; }
            set
            {
                if (string.Equals(_Beschreibung, value, StringComparison.Ordinal)) return;

                _Beschreibung = value;
                this.OnPropertyChanged(nameof(Beschreibung));
            }
        }

        #endregion
    }
}

namespace Telrovik.BusinessObjects.Attachments
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using Common;
    using Staff;

    /// <summary>
    /// Serializable bundle for editing a task: the task itself, the entity it is attached to and a
    /// list of people.
    /// </summary>
    [DataContract]
    public class TaskEditorDto
    {
        [DataMember] public TaskDto Task { get; set; }
        [DataMember] public Dto AttachedObject { get; set; }
        [DataMember] public IEnumerable<PersonListDto> People { get; set; }
    }
}

namespace Telrovik.BusinessObjects.Attachments
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common;

    /// <summary>
    /// Pairs a task with the entity it belongs to; it carries no serialization attributes of its
    /// own.
    /// </summary>
    public class TaskListItemDto
    {
        public TaskDto Task { get; set; }

        public Dto Object { get; set; }
    }
}

namespace Telrovik.BusinessObjects.Attachments
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common;
    using Staff;

    /// <summary>
    /// One entry in a task's status history: who set which status, when, and with what comment.
    /// </summary>
    [Serializable]
    public class TaskStatusListItemDto : MinimalDto
    {
        #region Private Felder

        private PersonListDto _Person;
        private TaskStatus _Status;
        private DateTime _ChangedAt;
        private string _Comment;

        #endregion

        #region Public Eigenschaften

        public PersonListDto Person
        {
            get { return _Person; }
            set
            {
                if (Equals(_Person, value)) return;

                _Person = value;
                this.OnPropertyChanged(nameof(Person));
            }
        }

        public TaskStatus Status
        {
            get { return _Status; }
            set
            {
                // Enum values compare by their underlying number, so reassigning the same status
                // raises no notification.
                if (_Status == value) return;

                _Status = value;
                this.OnPropertyChanged(nameof(Status));
            }
        }

        public DateTime ChangedAt
        {
            get { return _ChangedAt; }
            set
            {
                if (DateTime.Equals(_ChangedAt, value)) return;

                _ChangedAt = value;
                this.OnPropertyChanged(nameof(ChangedAt));
            }
        }

        public string Comment
        {
            get { return _Comment; }
            set
            {
                if (string.Equals(_Comment, value, StringComparison.Ordinal)) return;

                _Comment = value;
                this.OnPropertyChanged(nameof(Comment));
            }
        }

        #endregion
    }
}

namespace Telrovik.BusinessObjects.Attachments
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Fault contract without members; only its type tells the caller what went wrong.
    /// </summary>
    [DataContract]
    public class TaskEntityNotPermissionedFault
    {
        
    }
}

namespace Telrovik.BusinessObjects.Attachments
{
    using System;
    using System.IO;
    using System.ServiceModel;
    using Common;

    /// <summary>
    /// Upload message: the file content is the single body member, as WCF streamed transfer
    /// requires, while name, description and target entity travel as mandatory headers.
    /// </summary>
    [MessageContract]
    public class AttachmentRemoteFileInfo : IDisposable
    {
        [MessageHeader(MustUnderstand = true)]
        public string FileName;

        [MessageBodyMember(Order = 1)]
        public Stream FileByteStream;

        [MessageHeader(MustUnderstand = true)]
        public string Description;

        [MessageHeader(MustUnderstand = true)]
        public Dto EntityDto;

        /// <summary>
        /// Set after the first Dispose so that repeated calls do nothing.
        /// </summary>
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // The stream is closed only on an explicit Dispose call.
                if (disposing)
                {
                    if (FileByteStream != null)
                    {
                        FileByteStream.Close();
                        // Dropping the reference releases the closed stream and keeps later code
                        // from reading from it.
                        FileByteStream = null;
                    }
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
