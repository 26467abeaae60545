/*
 * Validates one rule action, and only SetProperty actions are checked. The check first needs a
 * known property and a convertible value, then looks at every <...> placeholder found in the
 * value's text. Parsed placeholders are cached, and OnValueChanged drops the cache so that the
 * next read parses the current Value.
 */
using Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen;
using Fasterflect;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    public class ImportRuleAction : IImportRuleItem, IValidatableObject, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ImportActionType ActionType { get; set; }
        public string PropertyName { get; set; }
        public object Value { get; set; }

        /// <summary>
        /// Cache behind Placeholders; null means the value has not been parsed yet.
        /// </summary>
        private IEnumerable<ImportRuleActionPlaceholder> placeholders;

        private void OnValueChanged()
        {
            placeholders = null;
        }

        /// <summary>
        /// Any other action type is accepted without checks.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (ActionType == ImportActionType.SetProperty)
            {
                return ValidateSetProperty(validationContext);
            }

            return Enumerable.Empty<ValidationResult>();
        }

        private IEnumerable<ValidationResult> ValidateSetProperty(ValidationContext validationContext)
        {
            // PropertyName muss existieren und Value zum Typ der Eigenschaft konvertierbar sein
            var propertyError = ImportRuleValueValidator.ValidatePropertyValue(PropertyName, Value);
            // A property or value error ends validation here, so placeholders are only checked
            // once the value itself is acceptable.
            if (propertyError != null)
            {
                yield return propertyError;
                yield break;
            }

            // Prüfe alle Platzhalter
            if (Placeholders.Any())
            {
                foreach(var placeholder in Placeholders)
                {
                    foreach(var invalidResult in placeholder.Validate(validationContext))
                    {
                        // Placeholder errors are re-keyed to Value so that they attach to this
                        // action's value field.
                        yield return new ValidationResult(invalidResult.ErrorMessage, new string[] { nameof(Value) });
                    }
                }
            }
        }

        [IgnoreDataMember]
        public IEnumerable<ImportRuleActionPlaceholder> Placeholders
        {
            get
            {
                if (placeholders == null)
                {
                    if (Value != null)
                    {
                        // Parsing uses the value's ToString, so any value type is scanned as text;
                        // for example "<Text,0..5>" yields one placeholder.
                        placeholders = ImportRuleActionPlaceholder.Parse(Value.ToString());
                    }
                    else
                    {
                        placeholders = Array.Empty<ImportRuleActionPlaceholder>();
                    }
                }
                return placeholders;
            }
        }
    }
}
