/*
 * Base group record holding Name and Description. Its class attributes supply display metadata:
 * singular and plural labels, an icon, a colour and four named display groups. They also name
 * GroupDto in a BaseType attribute and declare the preview and permission DTOs as known types for
 * data-contract serialization. Setters use ordinal string comparison, so only a real change calls
 * OnPropertyChanged, and a change of case counts as one.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Permissions;
using Telrovik.BusinessObjects.Attributes;

namespace Telrovik.BusinessObjects.Staff
{
    [Serializable]
    [DataContract]
    [EntityDisplay(singular: "Gruppe", plural: "Gruppen", gender: Gender.Female, IconResourceString = "GroupIcon", IconColorHex = "#e67e22")]
    [DisplayGroup(1, "Stammdaten")]
    [DisplayGroup(2, "Personen")]
    [DisplayGroup(3, "Untergruppen")]
    [DisplayGroup(4, "Funktionsberechtigungen")]
    [BaseType(typeof(GroupDto))]
    [KnownType(typeof(GroupPreviewDto))]
    [KnownType(typeof(GroupPermissionListDto))]
    public class GroupListDto : Dto
    {
        // Stammdaten

        private string _name;

        /// <summary>
        /// Required makes data-annotation validation reject a null, empty or whitespace-only name.
        /// </summary>
        [DataMember]
        [Required]
        [DisplayPart(1)]
        [Display(Order = 0, Name = "Name", GroupName = "^")]
        public string Name
        {
            get { return _name; }
            set
            {
                // For example, changing "Admin" to "admin" notifies, because ordinal comparison is
                // case-sensitive; setting null over null does not.
                if (!String.Equals(_name, value, StringComparison.Ordinal))
                {
                    _name = value;
                    OnPropertyChanged(nameof(Name));
                }
            }
        }

        private string _description;

        [DataMember]
        [Display(Order = 1, Name = "Beschreibung", GroupName = "Stammdaten")]
        public string Description
        {
            get { return _description; }
            set
            {
                if (!String.Equals(_description, value, StringComparison.Ordinal))
                {
                    _description = value;
                    OnPropertyChanged(nameof(Description));
                }
            }
        }

    }
}
