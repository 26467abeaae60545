/*
 * Defines the fault payloads that report error kinds to a caller: bad arguments, concurrency
 * conflicts, missing entities, read-only fields, invalid operations, security denials, partial
 * completion and validation errors. Most are data contracts whose DataMember properties carry the
 * detail. ObjectInUseFault and OperationPartiallyCompletedFault have no contract attributes.
 * EntityDescriptor identifies an entity by type name, id and display name, and SecurityFault lists
 * entities this way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;

namespace Telrovik.BusinessObjects.Errors
{
    [DataContract]
    public class ArgumentFault
    {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string ParamName { get; set; }
    }

    [DataContract]
    public class ConcurrencyFault
    {
        [DataMember]
        public DateTime ModifiedAt { get; set; }

        [DataMember]
        public PersonListDto ModifiedBy { get; set; }
    }

    public class EntityDescriptor
    {
        public EntityDescriptor(Type type)
        {
            // Records the name of the base class rather than the class itself. For a class derived
            // directly from object, that gives "Object"; only a type whose BaseType is null, such
            // as an interface, keeps its own name.
            Type = type.BaseType != null ? type.BaseType.Name : type.Name;
        }

        // deserialization
        // ReSharper disable once UnusedMember.Global
        public EntityDescriptor()
        {

        }

        public string Type { get; set; }

        public int Id { get; set; }

        public string DisplayName { get; set; }
    }

    [DataContract]
    public class EntityNotFoundFault
    {
        [DataMember]
        public string TypeName { get; set; }
    }

    [DataContract]
    public class FiBuExceptionBaseFault
    {
    }

    /// <summary>
    /// This is thrown if the client tries to change fields marked read only in the service/domain model.
    /// </summary>
    [DataContract]
    public class FieldsReadOnlyFault
    {
        [DataMember]
        public IEnumerable<string> PropertyNames { get; set; }
    }

    [DataContract]
    public class InvalidOperationFault
    {
        [DataMember]
        public string Message { get; set; }
    }

    public class ObjectInUseFault
    {
        public ObjectInUseFault()
        {
        }

        public string Message { get; set; }

        public MinimalDto Dto { get; set; }
    }

    public class OperationPartiallyCompletedFault
    {
        public OperationPartiallyCompletedFault()
        {
        }

        public OperationPartiallyCompletedFault(string details)
        {
            Details = details;
        }

        public string Details { get; set; }
    }

    [DataContract]
    public class PathMismatchFault
    {
    }

    [DataContract]
    public class SecurityFault
    {
        [DataMember]
        public IEnumerable<EntityDescriptor> Entities { get; set; }
    }

    [DataContract]
    public class ValidationFault
    {
        public ValidationFault()
        {
        }
        public ValidationFault(IEnumerable<ValidationError> errors)
        {
            // ToList copies the sequence once, so the stored errors do not re-run a deferred query
            // on each read; a null argument throws here.
            Errors = errors.ToList();
        }

        [DataMember]
        public IEnumerable<ValidationError> Errors { get; set; }
    }
}
