/*
 * Extends the DataAnnotations ValidationResult with a second message for errors that span several
 * fields. Both constructors pass the usual message and member names to the base class and store
 * the plural text unchanged.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Common
{
    /// <summary>
    /// Validierungsergebnis mit einer Meldung für mehrere Felder ({0} steht für deren Namen).
    /// </summary>
    public class ValidationResultWithPluralMessage : ValidationResult
    {
        public ValidationResultWithPluralMessage(string errorMessage, IEnumerable<string> memberNames, string pluralMessage)
            : base(errorMessage, memberNames)
        {
            PluralMessage = pluralMessage;
        }

        /// <summary>
        /// The base copy constructor takes the message and member names from the given result, so
        /// only the plural text is added here.
        /// </summary>
        public ValidationResultWithPluralMessage(ValidationResult validationResult, string pluralMessage)
            : base(validationResult)
        {
            PluralMessage = pluralMessage;
        }

        public string PluralMessage { get; }
    }
}
