/*
 * Required-value rule that only applies once the Rechnung has a Prüfung with a nonzero Id; before
 * that, every value passes. The plain IsValid adds an empty-collection rule and, when
 * AllowDefaultValue is false, a default-value rule before RequiredAttribute's own check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using VA = System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Rechnung
{
    [KnownType(typeof(RechnungDto.InternalPaymentOnlyAttribute))]
    public class RequiredForWorkflowAttribute : VA.RequiredAttribute
    {
        public bool AllowDefaultValue { get; set; } = true;

        public override bool RequiresValidationContext => true;

        protected override VA.ValidationResult IsValid(object value, VA.ValidationContext validationContext)
        {
            // For any other object, a deleted AufteilungDto passes. Otherwise the first
            // RechnungPreviewDto among the context Items is used, and its absence throws.
            if (!(validationContext.ObjectInstance is RechnungPreviewDto rechnung))
            {
                if (validationContext.ObjectInstance is AufteilungDto aufteilung && aufteilung.IsDeleted)
                    return VA.ValidationResult.Success;

                if (validationContext.Items.Values.OfType<RechnungPreviewDto>().Any())
                    rechnung = validationContext.Items.Values.OfType<RechnungPreviewDto>().First();
                else
                    throw new ArgumentException("Es wurde keine Instanz von RechnungPreviewDto im Validierungskontext übergeben.", nameof(validationContext));
            }
            if (rechnung.Prüfung == null || rechnung.Prüfung.Id == 0)
                return VA.ValidationResult.Success;

            return base.IsValid(value, validationContext);
        }
        public virtual bool IsValidWhenInWorkflow(object value, RechnungDto rechnung)
            => IsValid(value);

        public override bool IsValid(object value)
        {
            // collections must not be empty
            if (value is IEnumerable<object> e && !e.Any())
                return false;
            // Example with AllowDefaultValue false: int 0 or bool false equals the type's default
            // instance and fails, while 5 or true passes on to the base check.
            if (!AllowDefaultValue && value != null)
            {
                var type = value.GetType();
                if (type.IsValueType && value.Equals(Activator.CreateInstance(type)))
                    return false;
            }
            return base.IsValid(value);
        }
    }
}
