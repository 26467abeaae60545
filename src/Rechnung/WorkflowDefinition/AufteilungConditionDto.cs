/*
 * Turns a condition on Aufteilung entries into a German sentence. ToString picks a quantifier from
 * Scope and chooses articles from the grammatical gender of the root AufteilungDto property, taken
 * from its TermAttribute or else from an EntityDisplayAttribute on its type. It then names the
 * property along its dotted path and appends an operator phrase built around the inherited
 * ValueString. Without a known gender, the articles stay as bracketed alternatives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Extensions;
using Telrovik.Shared;

namespace Telrovik.BusinessObjects.Rechnung.WorkflowDefinition
{
    [Serializable]
    public class AufteilungConditionDto : PropertyConditionDto
	{
		private AufteilungScope scope;

		/// <summary>
		/// All and Single each have their own quantifier, and any other value yields the negated
		/// form. The setter notifies only on a real change.
		/// </summary>
		public AufteilungScope Scope
		{
			get => scope;
			set
			{
				if (scope == value) return;
				scope = value;
				OnPropertyChanged(nameof(Scope));
			}
		}

        /// <summary>
        /// Computed once per type: each ConditionOperator maps to the Description attribute text on
        /// its enum field, or to the enum name when it has none. Only operators that the explicit
        /// chain in ToString does not cover read from it.
        /// </summary>
        private static readonly IDictionary<ConditionOperator, string> conditionDescriptions = Enum
            .GetValues(typeof(ConditionOperator))
            .OfType<ConditionOperator>()
            .ToDictionary(e => e,
                          e => typeof (ConditionOperator).GetField(Enum.GetName(typeof (ConditionOperator), e)).GetCustomAttribute<DescriptionAttribute>()?.Description
                              ?? Enum.GetName(typeof(ConditionOperator), e));

        public override string ToString()
        {
            // Only the first segment is resolved on AufteilungDto here, so gender and the leading
            // name come from the root property even for deeper paths.
            var components = this.Property.Split('.');
            PropertyInfo aufteilungProperty = typeof(AufteilungDto).GetProperty(components[0]);

			var quantor = this.Scope == AufteilungScope.All ? "Alle Aufteilungen haben"
				: this.Scope == AufteilungScope.Single ? "Mindestens eine Aufteilung hat"
				: "Keine Aufteilung hat";
			var displayAttribute = aufteilungProperty.GetAttribute<DisplayAttribute>();
			var termAttribute = aufteilungProperty.GetAttribute<TermAttribute>();
			var entityDisplayAttribute = termAttribute == null ? aufteilungProperty.PropertyType.GetAttribute<EntityDisplayAttribute>() : null;
			Gender? gender = (termAttribute != null ? (Gender?)termAttribute.Gender : null) ?? entityDisplayAttribute?.Gender;

			var subjektArtikel = "(einen/eine/ein)";
			var objektArtikel = "(der/die/das)";
			var operatorArtikel = "(den/die/das)";
			if (gender != null) {
				subjektArtikel = gender == Gender.Male ? "einen" : gender == Gender.Female ? "eine" : "ein";
				objektArtikel = TermHelper.GetNominativeArticle(gender.Value);
				operatorArtikel = TermHelper.GetAccusativeArticle(gender.Value);
			}
			// Equal, NotEqual, IsEmpty and IsNotEmpty get no clause here. Other operators on a
			// single-segment path get a comma and the nominative article, while deeper paths get
			// their connector added to the name instead.
			var deklination = "";
			if (this.Operator == ConditionOperator.Equal || this.Operator == ConditionOperator.NotEqual
				|| this.Operator == ConditionOperator.IsEmpty || this.Operator == ConditionOperator.IsNotEmpty) {
				deklination = null;
			} else if (components.Length == 1) {
				deklination = ", " + objektArtikel;
			}

            // Example: Scope All, Female gender, one segment, Contains and Value "abc" end as:
            // Alle Aufteilungen haben eine <name>, <article> "abc" enthält.
            var operatorText = this.Operator ==  ConditionOperator.Equal? this.ValueString
				: this.Operator ==  ConditionOperator.NotEqual? this.ValueString
				: this.Operator == ConditionOperator.IsEmpty ? null
				: this.Operator == ConditionOperator.IsNotEmpty ? null
				: this.Operator == ConditionOperator.Contains ? this.ValueString + " enthält"
				: this.Operator == ConditionOperator.NotContains ? this.ValueString + " nicht enthält"
				: this.Operator == ConditionOperator.BeginsWith ? "mit " + this.ValueString + " beginnt"
				: this.Operator == ConditionOperator.EndsWith ? "mit " + this.ValueString + " endet"
				: this.Operator == ConditionOperator.IsTrue ? "zutrifft"
				: this.Operator == ConditionOperator.IsFalse ? "nicht zutrifft"
				: (this.Operator == ConditionOperator.IsIn || this.Operator == ConditionOperator.IsNotIn) ? (this.Operator == ConditionOperator.IsNotIn ? "nicht " : "") + this.ValueString + " ist"
				: (conditionDescriptions[this.Operator] + " " + this.ValueString + " ist");

			// Runs after the gender articles are set: Equal and NotEqual switch to the accusative
			// article, and NotEqual also negates the quantifier. IsEmpty prefixes "k", turning
			// "eine" into "keine".
			switch (this.Operator) {
			case ConditionOperator.Equal:
				subjektArtikel = operatorArtikel;
				break;
			case ConditionOperator.NotEqual:
				subjektArtikel = operatorArtikel;
				quantor += " nicht";
				break;
			case ConditionOperator.IsEmpty:
				subjektArtikel = "k" + subjektArtikel;
				break;
			}

			var propertyName = termAttribute?.Accusative
				?? displayAttribute?.Name
				?? aufteilungProperty.Name;
			if (components.Length > 1) {
				if (this.Operator == ConditionOperator.IsEmpty || this.Operator == ConditionOperator.IsNotEmpty) {
					propertyName += " mit";
				} else {
					propertyName += ", " + (gender == null ? "(deren/dessen)" : gender == Gender.Female ? "deren" : "dessen");
				}
				// Walks from the full path down to the first two segments, so names come out
				// deepest first. For "A.B.C" it appends C's name, then " von" and B's name, after
				// A's name already in propertyName.
				for (var i = components.Length; i > 1; i--) {
					PropertyInfo propertyInfo = GetPropertyInfo(components.Take(i).ToArray());
					var displayAttr = propertyInfo.GetCustomAttribute<DisplayAttribute>();
					if (i < components.Length) propertyName += " von";
					propertyName += " " + (displayAttr?.Name ?? propertyInfo.Name);
				}
			}
            return string.Join(" ", new[]
			{
				quantor,
				subjektArtikel,
				propertyName,
			}) + deklination + " " + operatorText;
        }
    }
}
