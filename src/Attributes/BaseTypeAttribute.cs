using System;

namespace Telrovik.BusinessObjects.Attributes
{
	/// <summary>
	/// Gibt an, von welchem Basistypen eine Entität abgeleitet ist.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	internal sealed class BaseTypeAttribute : Attribute
	{
		/// <summary>
		/// Inherited is true, so lookups that include inherited attributes also find this on
		/// subclasses.
		/// </summary>
		public BaseTypeAttribute(Type baseType)
		{
			BaseType = baseType;
		}

		public Type BaseType { get; }
	}
}
