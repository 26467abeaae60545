/*
 * Renders a condition on a RechnungDto property as the property name, an operator phrase and
 * ValueString, without the quantifier and gender handling used for Aufteilung conditions.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using Telrovik.BusinessObjects.Extensions;
using Telrovik.Shared;

namespace Telrovik.BusinessObjects.Rechnung.WorkflowDefinition
{
    /// <summary>
    /// Dto-Objekt für Telrovik.BusinessObjects.Rechnung.WorkflowDefinition.RechnungCondition
    /// </summary>
    [Serializable]
    public class RechnungConditionDto : PropertyConditionDto
	{
        public override string ToString()
        {
            var components = Property.Split('.');
            var rechnungProperty = typeof(RechnungDto).GetProperty(components[0]);
            var propertyName = rechnungProperty.GetCustomAttribute<DisplayAttribute>()?.Name ?? rechnungProperty.Name; 
            // For a dotted path the name is rebuilt from the deepest segment back to the root,
            // joined with " von ": "A.B" yields B's display name, " von ", then A's.
            if (components.Length > 1)
            {
                propertyName = String.Empty;
                for (var i = components.Length; i > 0; i--) {
                    PropertyInfo propertyInfo = GetPropertyInfo(components.Take(i).ToArray());
                    var displayAttribute = propertyInfo.GetCustomAttribute<DisplayAttribute>();
                    if(i < components.Length) propertyName += " von ";
                    propertyName += (displayAttribute?.Name ?? propertyInfo.Name);
                }
            }

            // IsIn and IsNotIn with a Values list read "ist" or "ist nicht", and every other case
            // takes the operator's Description attribute text.
            var endingText = (Operator == ConditionOperator.IsIn || Operator == ConditionOperator.IsNotIn) && Values != null
                ? (Operator == ConditionOperator.IsNotIn ? "ist nicht" : "ist")
                : (typeof(ConditionOperator).GetField(Enum.GetName(Operator.GetType(), Operator))
                    .GetCustomAttribute<DescriptionAttribute>().Description);

            return $"{propertyName} {endingText} {ValueString}";
        }
    }
}
