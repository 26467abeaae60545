/*
 * Validates a MinimalDto by combining data-annotation attributes on its own properties with those
 * on a metadata class named by MetadataTypeAttribute, then runs IValidatableObject.Validate if the
 * object implements it. GetValidationResults merges each property's attributes, drops those whose
 * exact type an IgnoreAttributeAttribute lists on either side, and evaluates them lazily during
 * enumeration. GetValidationErrors flattens the results into ValidationError entries, carrying a
 * plural message for required-field failures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Extensions;
using Fasterflect;

namespace Telrovik.BusinessObjects.Common
{
    public static class DtoExtensions
    {
        /// <summary>
        /// Holds the merged ignore and validation attributes of every metadata-class property with
        /// one name; null inputs become empty arrays so they can be enumerated without checks.
        /// </summary>
        private class AttributeData
        {
            public AttributeData(IEnumerable<IgnoreAttributeAttribute> ignoredAttributes, IEnumerable<ValidationAttribute> validationAttributes)
            {
                IgnoredAttributes = ignoredAttributes ?? new IgnoreAttributeAttribute[0];
                ValidationAttributes = validationAttributes ?? new ValidationAttribute[0];
            }

            public IEnumerable<IgnoreAttributeAttribute> IgnoredAttributes { get; }
            public IEnumerable<ValidationAttribute> ValidationAttributes { get; }
        }

        /// <summary>
        /// Nothing runs until the sequence is enumerated, and a null object yields nothing.
        /// Attribute failures come first in property order, then any IValidatableObject results,
        /// which are produced even when attribute checks failed.
        /// </summary>
        public static IEnumerable<ValidationResult> GetValidationResults(this MinimalDto obj, IDictionary<object, object> validationItems = null)
        {
            if (obj == null)
            {
                yield break;
            }

            var dtoType = obj.GetType();

            var dtoProperties = dtoType.Properties();

            var metadataClassType = dtoType.Attribute<MetadataTypeAttribute>()?.MetadataClassType;

            // Only metadata properties whose names match a DTO property are read, so extra members
            // on the metadata class have no effect.
            var metadataClassProperties = metadataClassType?.Properties(
                dtoType.Properties().Select(p => p.Name).ToArray()
            );

            var metadataProperties = metadataClassProperties?.GroupBy(p => p.Name)
                .ToDictionary(
                    g => g.Key,
                    g => g
                );

            var metadataAttributes = metadataClassProperties?.Select(p => new
                {
                    Name = p.Name,
                    IgnoredAttributes = p.Attributes<IgnoreAttributeAttribute>(),
                    ValidationAttributes = p.Attributes<ValidationAttribute>()
                })
                .GroupBy(p => p.Name)
                .ToDictionary(
                    g => g.Key,
                    g => new AttributeData(
                        g.SelectMany(p => p.IgnoredAttributes),
                        g.SelectMany(p => p.ValidationAttributes)
                    )
                );

            foreach (var property in dtoProperties)
            {
                AttributeData metadataDto = null;
                // Comparing with true turns a missing metadata class, where the dictionary is
                // null, into false.
                var metadataExist = metadataAttributes?.TryGetValue(property.Name, out metadataDto) == true;

                var ignoreAttributes = property.Attributes<IgnoreAttributeAttribute>().Select(a => a.AttributeType);
                if (metadataExist)
                {
                    ignoreAttributes = ignoreAttributes.Concat(metadataDto.IgnoredAttributes.Select(a => a.AttributeType));
                }
                else
                {
                    metadataDto = null;
                }

                // When the metadata class exposes the same property as the DTO (same name and
                // declaring type), its validation attributes are already among the property's own,
                // so the metadata copy is dropped to avoid running each twice; ignore entries
                // merged above still apply.
                if (metadataProperties?.TryGetValue(property.Name, out var list) == true && list.Any(p => p.Name == property.Name && p.DeclaringType == property.DeclaringType))
                {
                    metadataDto = null;
                }

                // Ignoring compares exact runtime types, so ignoring RequiredAttribute does not
                // skip a subclass of it.
                var validationAttributes = property.Attributes<ValidationAttribute>().Concat(metadataDto?.ValidationAttributes ?? new ValidationAttribute[0]).Where(a => ignoreAttributes.All(t => a.GetType() != t));

                foreach (var valAttribute in validationAttributes)
                {
                    string pluralMessage = null;
                    if (valAttribute is RequiredAttribute)
                    {
                        pluralMessage = "{0} müssen angegeben werden.";
                    }

                    // A fresh context per attribute with MemberName set lets the result name this
                    // property, which GetValidationErrors needs to emit anything.
                    var context = validationItems == null ? new ValidationContext(obj) : new ValidationContext(obj, validationItems);
                    context.MemberName = property.Name;
                    var validationResult = valAttribute.GetValidationResult(property.GetValue(obj), context);

                    if (validationResult != null)
                    {
                        if (valAttribute is MaxLengthAttribute maxLengthAttribute)
                        {
                            // Uses the DisplayAttribute name, else the property name; for a
                            // property displayed as Title with MaxLength(50), the text names Title
                            // and 50.
                            validationResult.ErrorMessage = string.Format("{0} ist zu lang (maximal {1} Zeichen).", property.GetAttribute<DisplayAttribute>()?.Name ?? property.Name, maxLengthAttribute.Length);
                        }
                    }

                    // ValidationResult.Success is null, so only failures are yielded.
                    if (validationResult != ValidationResult.Success)
                    {
                        yield return string.IsNullOrEmpty(pluralMessage) ? validationResult : new ValidationResultWithPluralMessage(validationResult, pluralMessage);
                    }
                }
            }

            if (obj is IValidatableObject validatable)
            {
                // This context has no MemberName, so results from Validate must name their members
                // themselves.
                var validationContext = new ValidationContext(obj);
                if (validationItems != null)
                {
                    foreach (var kvp in validationItems)
                    {
                        validationContext.Items.Add(kvp.Key, kvp.Value);
                    }
                }

                foreach (var validationResult in validatable.Validate(validationContext))
                {
                    yield return validationResult;
                }
            }
        }

        public static IEnumerable<ValidationError> GetValidationErrors(this MinimalDto obj)
        {
            if (obj == null)
            {
                yield break;
            }

            // No validation items are passed. A result without member names yields no error; one
            // naming two members yields two.
            foreach (var result in obj.GetValidationResults())
            {
                foreach (var memberName in result.MemberNames)
                {
                    yield return new ValidationError(memberName, result.ErrorMessage)
                    {
                        PluralMessage = (result as ValidationResultWithPluralMessage)?.PluralMessage
                    };
                }
            }
        }

        private static IEnumerable<T> Concat<T>(IEnumerable<T> a, IEnumerable<T> b)
        {
            if (b != null)
            {
                return a.Concat(b);
            }

            return a;
        }
    }
}
