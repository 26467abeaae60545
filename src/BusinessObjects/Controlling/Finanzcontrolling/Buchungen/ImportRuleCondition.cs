using Fasterflect;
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
            var propertyInfo = typeof(IstImportbuchungDto).Property(PropertyName);

            // PropertyName muss existieren
            if (propertyInfo == null)
            {
                yield return new ValidationResult($"Die Eigenschaft {PropertyName} konnte nicht gefunden werden", new string[] { nameof(PropertyName) });
                yield break;
            }

            // Value muss zum Typ der Eigenschaft konvertierbar sein
            if (!ImportRuleValueValidator.IsValidValueForPropertyType(Value, propertyInfo.PropertyType))
            {
                yield return new ValidationResult($"Der Wert der Eigenschaft {PropertyName} kann nicht in den Typ {propertyInfo.PropertyType} konvertiert werden", new string[] { nameof(Value) });
            }
        }
    }
}
