namespace Telrovik.BusinessObjects.Staff
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using Telrovik.BusinessObjects.Business;
	using Telrovik.BusinessObjects.Permissions;

	/// <summary>
	/// Dto-Parent-Klasse für GroupPermissionDto und PersonPermissionDto. Der Abgleich wird basierend auf Type und Id vorgenommen.
	/// </summary>
	[KnownType(typeof(GroupPermissionDto))]
	[KnownType(typeof(PersonPermissionDto))]
	public abstract class StaffPermissionDto
	{
		/// <summary>
		/// BusinessBaseObject welches Berechtigungen erhält.
		/// </summary>
		public BusinessBaseObjectListDto PermissionedObject { get; set; }

		/// <summary>
		/// Extended-Rechte, mit denen das BusinessBaseObject berechtigt wird.
		/// </summary>
		public ExtendedPermission ExtendedPermissions { get; set; }

		/// <summary>
		/// Nicht vollständiger Name der übergeordneten Gruppe bei indirekt hinzugefügten Rechten. 
		/// </summary>
		public string PermissionedBy { get; set; }

		/// <summary>
		/// Vergleicht beide Objekte in Art und Inhalt.
		/// </summary>
		public override bool Equals(object obj)
		{
			// PermissionedBy is left out, so a right granted directly and the same right inherited
			// through a group count as one entry. Both sides need a PermissionedObject, which is
			// matched by runtime type and Id.
			return obj is StaffPermissionDto dto && PermissionedObject.GetType() == dto.PermissionedObject.GetType() && PermissionedObject.Id == dto.PermissionedObject.Id && ExtendedPermissions == dto.ExtendedPermissions;
		}

		/// <summary>
		/// Liefert den HashCode des Objektes.
		/// </summary>
		public override int GetHashCode()
		{
			var hashCode = -433487950;
			hashCode = hashCode * -1521134295 + EqualityComparer<BusinessBaseObjectListDto>.Default.GetHashCode(this.PermissionedObject);
			// Hashes only what Equals compares, so a direct and an inherited entry fall together
			// in a HashSet.
			hashCode = hashCode * -1521134295 + ExtendedPermissions.GetHashCode();
			return hashCode;
		}
	}
}
