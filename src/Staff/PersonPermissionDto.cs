/*
 * Permission entry for a person: it adds the ACL type, an optional responsibility type, the access
 * level and denied extended permissions to the shared staff permission data. It provides a
 * readable type label and defines equality over all four.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Reflection;
using Telrovik.BusinessObjects.Permissions;

namespace Telrovik.BusinessObjects.Staff
{
    public class PersonPermissionDto : StaffPermissionDto
    {
        public ACLPermissionType ACLPermissionType { get; set; }

        [ReadOnly(true)]
        [Display(Name = "Verantwortlichkeit", Order = 4)]
        public ResponsibleType? ResponsiblePermissionType { get; set; }

        [Display(Name = "Berechtigung", Order = 1)]
        public PermissionAccess AccessType { get; set; }

        public ExtendedPermission DeniedExtendedPermissions { get; set; }

        [Display(Name = "Typ", Order = 3)]
        public string ACLPermissionTypeString
        {
            get
            {
                // None yields an empty label rather than the member name. Otherwise the label is
                // the Display Name, or failing that the member name, plus " (PermissionedBy)" when
                // that is non-empty.
                if (ACLPermissionType == ACLPermissionType.None)
                    return string.Empty;

                var result = typeof(ACLPermissionType).GetField(ACLPermissionType.ToString()).GetCustomAttribute<DisplayAttribute>()?.Name;
                if (result == null)
                    result = ACLPermissionType.ToString();

                if (!string.IsNullOrEmpty(PermissionedBy))
                {
                    result += $" ({PermissionedBy})";
                }

                return result;
            }
        }

        /// <summary>
        /// Requires base equality plus the same ACL type, responsibility type (null equals null),
        /// access level and denied permissions.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (base.Equals(obj))
            {
                var other = obj as PersonPermissionDto;
                return (other != null) && (ACLPermissionType == other.ACLPermissionType) && (ResponsiblePermissionType == other.ResponsiblePermissionType) && (AccessType == other.AccessType) && (DeniedExtendedPermissions == other.DeniedExtendedPermissions);
            }

            return false;
        }

        /// <summary>
        /// Hashes only ACLPermissionType and ResponsiblePermissionType, both of which Equals
        /// compares, so equal entries always hash alike. Entries differing only in access or denied
        /// permissions share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 2016710552;
            hashCode = hashCode * -1521134295 + ACLPermissionType.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<ResponsibleType?>.Default.GetHashCode(ResponsiblePermissionType);
            return hashCode;
        }
    }
}
