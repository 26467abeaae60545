/*
 * Parses placeholders of the forms <Name>, <Name, start> and <Name, start..end> out of a text and
 * validates them against five allowed names. Parse finds every match, ParseOne turns the regex
 * groups into a name and optional integer positions, and the constructor fixes IsValid once by
 * running Validate.
 */
using Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen;
using Fasterflect;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;

namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen
{
    public class ImportRuleActionPlaceholder : IValidatableObject
    {
        /// <summary>
        /// Group 1 is the name, group 3 the start and group 5 the end, which may be negative.
        /// Spaces are allowed around the name and after the comma, but not around "..". For example
        /// "&lt; Text , 2..-1 &gt;" gives Name "Text", Start 2, End -1.
        /// </summary>
        private static readonly Regex regex = new Regex("<\\s*(\\w+)\\s*(,\\s*(\\d+)(\\.\\.(-?\\d+))?)?\\s*>");

        private static readonly IEnumerable<string> validPlaceholderNames = new string[]
        {
            "Kostenart", "Kostenstelle", "Kostenträger", "Projekt", "Text"
        };

        private readonly string originalString;
        public string Name { get; }
        public int? Start { get; }
        public int? End { get; }
        public bool IsValid { get; }

        private ImportRuleActionPlaceholder(string originalString, string name, int? start, int? end)
        {
            this.originalString = originalString;

            this.Name = name;
            this.Start = start;
            this.End = end;

            // Validate ignores its context, so null is passed. IsValid reflects the name and
            // positions fixed at construction.
            IsValid = !Validate(null).Any();
        }

        public static IEnumerable<ImportRuleActionPlaceholder> Parse(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return Enumerable.Empty<ImportRuleActionPlaceholder>();
            }

            var matches = regex.Matches(input).OfType<Match>();
            // ToArray materializes the matches, so callers that cache the result do not rerun the
            // regex. Text outside <...> is ignored, and an unknown name still produces a
            // placeholder that fails validation.
            return matches.Select(ParseOne).ToArray();
        }

        private static ImportRuleActionPlaceholder ParseOne(Match match)
        {
            string name = match.Groups[1].Value;
            int? start = default;
            int? end = default;

            if (!string.IsNullOrEmpty(match.Groups[3].Value))
            {
                start = int.Parse(match.Groups[3].Value);
            }

            if (!string.IsNullOrEmpty(match.Groups[5].Value))
            {
                end = int.Parse(match.Groups[5].Value);
            }

            return new ImportRuleActionPlaceholder(match.Value, name, start, end);
        }

        public override string ToString()
        {
            return originalString;
        }

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // Name muss gültig sein
            if (!validPlaceholderNames.Contains(Name))
            {
                // Names compare case-sensitively, so "<text>" is invalid.
                yield return new ValidationResult("Der Platzhaltername " + Name + " ist ungültig.");
            }

            // Wenn Start UND ein nicht-negatives Ende angegeben sind, dann muss Start < Ende sein
            if (Start.HasValue && End.HasValue && End >= 0 && Start >= End)
            {
                // A negative End skips this check, as does a start without an end. For example
                // <Text,5..3> and <Text,3..3> fail, while <Text,5..-1> passes.
                yield return new ValidationResult($"Im Platzhalter {Name} ist die Startposition {Start} größer als die Endeposition {End}.");
            }
        }

        public static IEnumerable<string> GetValidPlaceholders()
        {
            foreach(var name in validPlaceholderNames)
            {
                yield return $"<{name}>";
            }
        }
    }
}
