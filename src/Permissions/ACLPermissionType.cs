using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Permissions
{
    /// <summary>
    /// Herkunft einer Berechtigung auf ein Objekt.
    /// </summary>
    public enum ACLPermissionType
    {
        None,
        /// <summary>
        /// Shown as "Zugriffsliste" instead of the member name.
        /// </summary>
        [Display(Name = "Zugriffsliste")]
        AccessList
    }
}
