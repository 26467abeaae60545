/*
 * ValidationResult that also records the object that failed validation. Both constructors forward
 * the message, and member names where given, to the base and set the read-only ObjectWithError
 * once.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Rechnung.WorkflowDefinition
{
    public class WorkflowValidationResult : ValidationResult
    {
        public WorkflowValidationResult(object objectWithError, string errorMessage)
            : base(errorMessage)
        {
            ObjectWithError = objectWithError;
        }

        public WorkflowValidationResult(object objectWithError, string errorMessage, IEnumerable<string> memberNames)
            : base(errorMessage, memberNames)
        {
            ObjectWithError = objectWithError;
        }

        public object ObjectWithError { get; }
    }
}
