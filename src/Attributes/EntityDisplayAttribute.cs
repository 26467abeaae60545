/*
 * Holds a class's German display name, plural, gender and optional icon data, and derives
 * grammatical phrases from the gender. Article forms come either from TermHelper or from gender
 * switches inside the class. Composed texts such as NewEntityText, SingleEntityText and GetCount
 * join those forms with Name or PluralName. Equality compares every stored value, so two
 * attributes with the same texts and gender are interchangeable as dictionary keys.
 */
using Telrovik.BusinessObjects.Extensions;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;

namespace Telrovik.BusinessObjects.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class EntityDisplayAttribute : Attribute, IEquatable<EntityDisplayAttribute>
    {
        public const string DefaultColorHex = "#95a5a6";

        /// <summary>
        /// With this constructor PluralName stays null, so GetCount produces no noun for counts
        /// other than 1.
        /// </summary>
        public EntityDisplayAttribute(string name, Gender gender)
        {
            Name = name;
            Gender = gender;
        }

        /// <summary>
        /// Runs the two-argument constructor first and then sets PluralName.
        /// </summary>
        public EntityDisplayAttribute(string singular, string plural, Gender gender) : this(singular, gender) =>
            PluralName = plural;

        public string Name { get; }
        public string PluralName { get; }
        public Gender Gender { get; }
        public string Abbreviation { get; set; }
        public string IconColorHex { get; set; }
        public string IconResourceString { get; set; }

        #region helper Methods

        /// <summary>
        /// Entität mit Artikel
        /// </summary>
        /// <example>
        /// Artikel die Firma (ohne Artikel)
        /// die Firma (mit Artikel)
        /// </example>
        public string NameWithArticle => Article + " " + Name;

        /// <summary>
        /// Artkiel der Entität. Momentan unterstützt das EntityDisplayAttribut allerdings nur den bestimmten Artkiel
        /// </summary>
        /// <example>
        /// die
        /// </example>
        public string Article => TermHelper.GetNominativeArticle(Gender);

        /// <summary>
        /// Delegates to TermHelper with Name and Gender; AccusativeArticle does the same with
        /// Gender alone.
        /// </summary>
        public string Accusative => TermHelper.GetAccusative(Name, Gender);

        public string AccusativeArticle => TermHelper.GetAccusativeArticle(Gender);

        /// <summary>
        /// Female maps to "sie", Male to "ihn", and every other Gender value falls to "es".
        /// </summary>
        public string AccusativePronoun
        {
            get
            {
                switch (Gender)
                {
                    case Gender.Female:
                        return "sie";
                    case Gender.Male:
                        return "ihn";
                    default:
                        return "es";
                }
            }
        }

        /// <summary>
        /// Only the male form differs between nominative and accusative, so other genders reuse
        /// AccusativePronoun: Female yields "sie", Male yields "er".
        /// </summary>
        public string NominativePronoun => Gender == Gender.Male ? "er" : AccusativePronoun;

        /// <summary>
        /// Unbestimmete Artikel
        /// </summary>
        /// <value>Akkusativ eines Artikels</value>
        public string AccusativeIndefiniteArticle
        {
            get
            {
                switch (Gender)
                {
                    case Gender.Female:
                        return "eine";
                    case Gender.Male:
                        return "einen";
                    default:
                        return "ein";
                }
            }
        }

        /// <summary>
        /// Unbestimmete Artikel
        /// </summary>
        /// <value>Genitiv eines Artikels</value>
        public string GenitiveIndefiniteArticle => Gender == Gender.Female ? "einer" : "eines";

        /// <summary>
        /// Joins NewText and Name, e.g. Name "Kostenart" with Gender.Female gives "neue Kostenart".
        /// </summary>
        public string NewEntityText => NewText + " " + Name;

        public string NewText
        {
            get
            {
                switch (Gender)
                {
                    case Gender.Male:
                        return "neuer";
                    case Gender.Female:
                        return "neue";
                    default:
                        return "neues";
                }
            }
        }

        public string SingleEntityText => IndefiniteArticle + " " + Name;

        /// <summary>
        /// Only Female is distinguished, because the male and other nominative indefinite articles
        /// are both "ein".
        /// </summary>
        public string IndefiniteArticle
        {
            get
            {
                switch (Gender)
                {
                    case Gender.Female:
                        return "eine";
                    default:
                        return "ein";
                }
            }
        }

        /// <summary>
        /// Zero puts PluralName after "keine", one uses SingleEntityText, and anything else,
        /// negatives included, prefixes the number. For Kostenart/Kostenarten, Female: 0 gives
        /// "keine Kostenarten", 1 gives "eine Kostenart", 5 gives "5 Kostenarten", -2 gives "-2
        /// Kostenarten".
        /// </summary>
        public string GetCount(int count)
        {
            if (count == 0) return "keine " + PluralName;
            if (count == 1) return SingleEntityText;
            return count + " " + PluralName;
        }

        #endregion

        #region equality

        #region iequatable implementation

        /// <summary>
        /// Mixes the base attribute hash with every property that Equals compares, so equal
        /// instances get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = -947694456;
            hashCode = hashCode * -1521134295 + base.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(PluralName);
            hashCode = hashCode * -1521134295 + Gender.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Abbreviation);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(IconColorHex);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(IconResourceString);
            return hashCode;
        }

        /// <summary>
        /// The as cast turns a null or foreign object into null, which the typed Equals rejects.
        /// </summary>
        public override bool Equals(object obj) => Equals(obj as EntityDisplayAttribute);

        public bool Equals(EntityDisplayAttribute other) =>
            other != null
            && base.Equals(other)
            && Name == other.Name
            && PluralName == other.PluralName
            && Gender == other.Gender
            && Abbreviation == other.Abbreviation
            && IconColorHex == other.IconColorHex
            && IconResourceString == other.IconResourceString;

        #endregion

        #region equality operators

        /// <summary>
        /// EqualityComparer.Default handles null on either side before calling the typed Equals.
        /// Because of that, the null check inside Equals does not recurse back into this operator.
        /// </summary>
        public static bool operator ==(EntityDisplayAttribute attribute1, EntityDisplayAttribute attribute2)
            => EqualityComparer<EntityDisplayAttribute>.Default.Equals(attribute1, attribute2);

        public static bool operator !=(EntityDisplayAttribute attribute1, EntityDisplayAttribute attribute2)
            => !(attribute1 == attribute2);

        #endregion

        #endregion
    }
}
