/*
 * Validates an import rule as a whole. A rule needs at least one condition and at least one
 * action, and each condition and action is then validated on its own, with its errors passed
 * through unchanged. Name is required by annotation, and ToString shows it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

[assembly: PropertyChanged.FilterType("ImportRule")]

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    public class ImportRule : INotifyPropertyChanged, IValidatableObject
    {
        public event PropertyChangedEventHandler PropertyChanged;

        [Required]
        public string Name { get; set; }

        public IEnumerable<ImportRuleCondition> Conditions { get; set; }
        public IEnumerable<ImportRuleAction> Actions { get; set; }

        /// <summary>
        /// The two halves are checked independently, so a rule with neither conditions nor actions
        /// yields two errors. Results are produced lazily as the caller enumerates them.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (Conditions == null || Conditions.Count() < 1)
            {
                yield return new ValidationResult("Die Importregel enthält keine Bedingung.", new string[] { nameof(Conditions) });
            }
            else
            {
                foreach (var condition in Conditions)
                {
                    // Each item gets its own ValidationContext so that the item itself is the
                    // validation target, and its results keep the member names it assigned.
                    var conditionValidation = condition.Validate(new ValidationContext(condition));
                    foreach (var invalidResult in conditionValidation)
                    {
                        yield return invalidResult;
                    }
                }
            }

            if (Actions == null || Actions.Count() < 1)
            {
                yield return new ValidationResult("Die Importregel enthält keine Aktion.", new string[] { nameof(Actions) });
            }
            else
            {
                foreach(var action in Actions)
                {
                    var actionValidation = action.Validate(new ValidationContext(action));
                    foreach(var invalidResult in actionValidation)
                    {
                        yield return invalidResult;
                    }
                }
            }
        }

        /// <summary>
        /// Returns Name as it is, so the result is null when no name was set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
