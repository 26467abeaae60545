/*
 * Carries password rules as three data-contract members: minimum length, minimum non-alphanumeric
 * count and a strength pattern. It performs no checking itself.
 */
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Authentication
{
    [DataContract]
    public class PasswordRequirement
    {
        [DataMember]
        public int MinRequiredNonAlphanumericCharacters { get; set; }
        [DataMember]
        public int MinRequiredPasswordLength { get; set; }
        [DataMember]
        public string PasswordStrengthRegularExpression { get; set; }
    }
}
