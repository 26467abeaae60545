/*
 * Permission entry for a group: it adds the group ACL type and access level to the shared staff
 * permission data, builds a readable type label, and extends equality with the access level.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Reflection;
using Telrovik.BusinessObjects.Permissions;

namespace Telrovik.BusinessObjects.Staff
{
    public class GroupPermissionDto : StaffPermissionDto
    {
        public GroupACLPermissionType ACLPermissionType { get; set; }
        [Display(Name = "Berechtigung", Order = 1)]
        public GroupPermissionAccess PermissionAccess { get; set; }
        [Display(Name = "Typ", Order = 3)]
        public string ACLPermissionTypeString
        {
            get
            {
                // Looks up the enum member by name and reads its Display Name, falling back to the
                // plain member name. A non-empty PermissionedBy is appended in parentheses, so
                // name N with source P gives "N (P)".
                var result = typeof(GroupACLPermissionType).GetField(ACLPermissionType.ToString()).GetCustomAttribute<DisplayAttribute>()?.Name;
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
        /// ACLPermissionType takes no part here; only base equality and PermissionAccess decide.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (base.Equals(obj))
            {
                var other = obj as GroupPermissionDto;
                if (other != null)
                {
                    return PermissionAccess == other.PermissionAccess;
                }
            }

            return false;
        }

        /// <summary>
        /// Combines the base hash with PermissionAccess, which are exactly the parts Equals checks.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = -1113941094;
            hashCode = hashCode * -1521134295 + base.GetHashCode();
            hashCode = hashCode * -1521134295 + PermissionAccess.GetHashCode();
            return hashCode;
        }
    }
}
