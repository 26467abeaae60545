using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace Telrovik.BusinessObjects.Attributes
{
	/// <summary>
	/// Diese Klasse wird zur Angabe des Geschlechts eines Begriffs verwendet. Dies dient dazu, dass dieser als
	/// Terminus in Texten korrekt verwendet werden kann, z.B. als definiter Artikel. Als Termini zählen z.B. 
	/// auch Attribute von Entitäten.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	public sealed class TermAttribute : Attribute
	{
		public TermAttribute(Gender gender)
		{
			Gender = gender;
		}

		public Gender Gender { get; }

		public string Accusative { get; set; }
		public string PluralAccusative { get; set; }

		/// <summary>
		/// Ermittelt die Benennung der Eigenschaft im Nominativ
		/// </summary>
		/// <param name="propertyInfo">Eigenschaft</param>
		/// <returns>Benennung im Nominativ</returns>
		public string GetName(PropertyInfo propertyInfo)
		{
			// Nominative has no override property, so it always comes from the display name or
			// property name.
			return Get(propertyInfo, TermHelper.GetNominative);
		}

		/// <summary>
		/// Ermittelt die Benennung der Eigenschaft im Akkusativ
		/// </summary>
		/// <param name="propertyInfo">Eigenschaft</param>
		/// <returns>Benennung im Akkusativ</returns>
		public string GetAccusative(PropertyInfo propertyInfo)
		{
			return Get(propertyInfo, Accusative, TermHelper.GetAccusative);
		}

		private string Get(PropertyInfo propertyInfo, string name, Func<string, Gender, string> func)
		{
			// A set Accusative wins; null falls back to the display or property name.
			return name == null ? Get(propertyInfo, func) : Get(name, func);
		}

		private string Get(PropertyInfo propertyInfo, Func<string, Gender, string> func)
		{
			// DisplayAttribute.Name takes precedence over the property name; a missing attribute
			// or null Name falls back.
			var baseName = propertyInfo.GetCustomAttribute<DisplayAttribute>()?.Name ?? propertyInfo.Name;

			return Get(baseName, func);
		}

		private string Get(string name, Func<string, Gender, string> func)
		{
			// Throws when the name is empty, e.g. when Accusative is set to an empty string rather
			// than left null.
			if (string.IsNullOrEmpty(name)) throw new ArgumentException("\"name\" kann nicht NULL oder leer sein.", nameof(name));

			return func(name, Gender);
		}
	}

	/// <summary>
	/// Diese Klasse enthält statisch verfügbare Methoden, die für die Ermittlung der Artikel und Bezeichnungen 
	/// für Begriffe (Termini) zuständig sind.
	/// </summary>
	internal static class TermHelper
	{
		/// <summary>
		/// Ermittelt den Artikel im Nominativ für das angegebene Geschlecht
		/// </summary>
		/// <param name="gender">Geschlecht</param>
		/// <returns>Nominativ-Artikel zum angegebenen Geschlecht</returns>
		public static string GetNominativeArticle(Gender gender)
		{
			switch (gender)
			{
				case Gender.Male:
					return "der";
				case Gender.Female:
					return "die";
				case Gender.Neuter:
					return "das";
			}
			// Any gender value not handled above gets the neuter article.
			return "das";
		}

		public static string GetNominative(string name, Gender gender)
		{
			// Example: GetNominative("Rechnung", Gender.Female) returns "die Rechnung".
			return $"{GetNominativeArticle(gender)} {name}";
		}

		public static string GetAccusativeArticle(Gender gender)
		{
			// Only the masculine article changes in the accusative ("der" becomes "den"); "die"
			// and "das" are reused from the nominative.
			switch (gender)
			{
				case Gender.Male:
					return "den";
			}
			return GetNominativeArticle(gender);
		}

		public static string GetAccusative(string name, Gender gender)
		{
			return $"{GetAccusativeArticle(gender)} {name}";
		}
	}
}
