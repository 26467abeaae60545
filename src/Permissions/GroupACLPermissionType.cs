using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Permissions
{
    /// <summary>
    /// Herkunft einer Berechtigung einer Gruppe auf ein Objekt.
    /// </summary>
    public enum GroupACLPermissionType
    {
        None,
        /// <summary>
        /// Shown as "Zugriffsliste" instead of the member name.
        /// </summary>
        [Display(Name = "Zugriffsliste")]
        AccessList
    }
}
