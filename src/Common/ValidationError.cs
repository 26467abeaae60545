using System;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Common
{
    /// <summary>
    /// Fehlermeldung zu einem Feld, die zum Client übertragen wird.
    /// </summary>
    [Serializable, DataContract]
    public class ValidationError
    {
        public ValidationError(string propertyName, string message)
        {
            PropertyName = propertyName;
            Message = message;
        }

        /// <summary>
        /// The setters are private, so name and message come only from the constructor or the
        /// serializer.
        /// </summary>
        [DataMember]
        public string PropertyName { get; private set; }

        [DataMember]
        public string Message { get; private set; }

        /// <summary>
        /// Meldung für mehrere Felder, {0} steht für deren Namen.
        /// </summary>
        [DataMember]
        public string PluralMessage { get; set; }

        /// <summary>
        /// For example, PropertyName "Name" and Message "fehlt" give "Name: fehlt". PluralMessage
        /// is not included.
        /// </summary>
        public override string ToString()
        {
            return PropertyName + ": " + Message;
        }
    }
}
