/*
 * Holds one import rule condition as a property name and a value. It validates itself through
 * IValidatableObject by handing both to ImportRuleValueValidator, which checks them against the
 * properties of IstImportbuchungDto.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    /// <summary>
    /// Bedingung einer Importregel: die Eigenschaft PropertyName einer Istimportbuchung hat den Wert Value.
    /// </summary>
    public class ImportRuleCondition : IImportRuleItem, IValidatableObject
    {
        public string PropertyName { get; set; }
        public object Value { get; set; }

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // Yields at most one result. A missing property is reported first, so an unknown name
            // never reaches the conversion check, and null passes only for reference or
            // Nullable<T> property types.
            var propertyError = ImportRuleValueValidator.ValidatePropertyValue(PropertyName, Value);
            if (propertyError != null)
            {
                yield return propertyError;
            }
        }
    }
}
