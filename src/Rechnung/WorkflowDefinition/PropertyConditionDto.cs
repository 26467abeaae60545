/*
 * Base for conditions that test one property of a business object: the property is addressed by a
 * dotted path in Property, and Operator compares it against Value or, for IsIn and IsNotIn,
 * against the Values list. Each setter returns early on an unchanged value and otherwise notifies
 * ValueString before its own name, because ValueString is computed from these fields. ValueString
 * formats the comparison value using DisplayFormat or DataType attributes found on the target
 * property. GetPropertyInfo resolves that property by walking the path from RechnungDto or
 * AufteilungDto, depending on the subclass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Extensions;
using Telrovik.Shared;

namespace Telrovik.BusinessObjects.Rechnung.WorkflowDefinition
{
    /// <summary>
    /// Dto-Objekt für Telrovik.BusinessObjects.Rechnung.WorkflowDefinition.PropertyCondition
    /// </summary>
    [Serializable]
    [KnownType(typeof(RechnungConditionDto))]
    [KnownType(typeof(AufteilungConditionDto))]
    public abstract class PropertyConditionDto : ConditionDto
    {
	    private string property;
	    /// <summary>
	    /// Der Name der Eigenschaft des Geschäftsobjektes für die die Bedingung 
	    /// ausgewertet wird.
	    /// Kann Punkte enthalten um auf Eigenschaften von Referenzen zuzugreifen
	    /// (Wie in navigation properties von z.B. EF)
	    /// </summary>
	    public string Property
	    {
		    get => this.property;
		    set {
			    if (string.Equals(this.property, value, StringComparison.Ordinal)) return;
			    this.property = value;
			    OnPropertyChanged(nameof(ValueString));
			    OnPropertyChanged(nameof(Property));
		    }
	    }

	    private ConditionOperator @operator;
	    /// <summary>
	    /// Der Operator (==, !=, startswith, endswith, ...)
	    /// </summary>
	    public ConditionOperator Operator
	    {
		    get => this.@operator;
		    set {
			    if (@operator == value) return;
			    @operator = value;

			    OnPropertyChanged(nameof(ValueString));
			    OnPropertyChanged(nameof(Operator));
		    }
	    }

	    private object value;
	    /// <summary>
	    /// Der Wert der beim Operator angegeben wurde.
	    /// </summary>
	    public object Value
	    {
		    get => this.value;
		    set {
			    // object.Equals compares boxed values, so assigning an equal number or string
			    // again raises no notification.
			    if (Equals(this.value, value)) return;
			    this.value = value;
			    OnPropertyChanged(nameof(ValueString));
			    OnPropertyChanged(nameof(Value));
		    }
	    }

	    private IEnumerable<object> values;
	    public IEnumerable<object> Values
	    {
		    get => this.values;
		    set {
			    if (Equals(this.values, value)) return;
			    this.values = value;
			    OnPropertyChanged(nameof(ValueString));
			    OnPropertyChanged(nameof(Values));
		    }
	    }

	    /// <summary>
	    /// Generiert die Zeichenfolge "Wert" des Values-Property mit Anführungszeichen.
	    /// </summary>
	    protected string ValueString
	    {
		    get
		    {
			    var propertyInfo = GetPropertyInfo();
			    var displayFormatAttribute = propertyInfo.GetCustomAttribute<DisplayFormatAttribute>();
			    var dataTypeAttribute = propertyInfo.GetCustomAttribute<DataTypeAttribute>();
			    // With IsIn or IsNotIn and a non-null Values, the list is rendered and Value is
			    // ignored. When every item is a string, each is quoted, so x, y, z become "x", "y"
			    // oder "z"; otherwise the items' ToString results are joined the same way.
			    if (this.Operator == ConditionOperator.IsIn || this.Operator == ConditionOperator.IsNotIn)
			    {
				    if (Values != null)
				    {
					    var strings = Values.All(v => v is string)
						    ? Values.OfType<string>().Select(v => '\"' + v + '\"').ToArray()
						    : Values.Select(v => v.ToString()).ToArray();
					    return strings.Length == 1 ? strings[0] : String.Join(", ", strings.Take(strings.Length - 1)) + " oder " + strings.Last();
				    }
			    }

			    if (Value == null)
			    {
				    return string.Empty;
			    }

			    var valueFormatted = Value.ToString();
			    // A DataFormatString containing "{0" is used as a composite format with every "{}"
			    // removed, so "{}{0:N2}" becomes "{0:N2}", while a bare one such as "N2" is
			    // wrapped into "{0:N2}". The DataType's format is used only when no
			    // DisplayFormatAttribute is present.
			    if (displayFormatAttribute?.DataFormatString != null || dataTypeAttribute?.DisplayFormat?.DataFormatString != null)
			    {
				    valueFormatted = string.Format(displayFormatAttribute == null
						    ? dataTypeAttribute.DisplayFormat.DataFormatString
						    : displayFormatAttribute.DataFormatString.Contains("{0")
							    ? displayFormatAttribute.DataFormatString.Replace("{}", string.Empty)
							    : ("{0:" + displayFormatAttribute?.DataFormatString + "}"),
					    Value);
			    }

			    // Quoting happens after formatting, so string values are quoted whether or not a
			    // format applied.
			    if (Value is string)
			    {
				    return '\"' + valueFormatted + '\"';
			    }

			    return valueFormatted;
		    }
	    }

	    /// <summary>
	    /// Without arguments it resolves the whole of Property, while callers pass a prefix of the
	    /// split path to resolve an intermediate property.
	    /// </summary>
	    protected PropertyInfo GetPropertyInfo(params string[] propertyPathParts)
	    {
		    if (!propertyPathParts.Any()) propertyPathParts = this.Property.Split('.');
		    var propertyInfo = this is RechnungConditionDto ? typeof(RechnungDto).GetProperty(propertyPathParts[0])
                : typeof(AufteilungDto).GetProperty(propertyPathParts[0]);
		    // For each further segment, a BaseTypeAttribute on the current property type redirects
		    // the lookup to its BaseType. A generic type is then replaced by its first type
		    // argument, so a segment after an ICollection<X> property is looked up on X.
		    for (var i = 1; i < propertyPathParts.Count(); i++)
		    {
			    var propertyType = propertyInfo.PropertyType;
			    var baseTypeAttribute = propertyType.GetCustomAttribute<BaseTypeAttribute>(true);
			    if (baseTypeAttribute != null)
				    propertyType = baseTypeAttribute.BaseType;
			    propertyInfo = (propertyType.IsGenericType ? propertyType.GetGenericArguments().FirstOrDefault() : propertyType)
				    .GetProperty(propertyPathParts[i]);
		    }
		    return propertyInfo;
	    }
	}
}
