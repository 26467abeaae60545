/*
 * Holds a staff login as a change-notifying data object: user name, plain and secure password, and
 * a flag that marks a domain account. When the flag is set, the domain and the bare user name are
 * parsed from the stored user name on every read rather than stored. Because of that, the setters
 * also notify for these derived properties. Equality combines the base comparison with user name,
 * secure password, flag and both derived values, and the == and != operators route through the
 * same Equals.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Security;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Staff
{
    [Serializable]
    public class LoginInformationDto : MinimalDto, IEquatable<LoginInformationDto>
    {
        private string _username;

        [Display(Name = "Benutzername")]
        public string Username
        {
            get { return _username; }
            set
            {
                // Ordinal comparison means only a real change notifies; setting an equal value,
                // including null over null, raises nothing.
                if (!string.Equals(_username, value, StringComparison.Ordinal))
                {
                    _username = value;
                    // Domain and DomainUsername are computed from Username, so anything bound to
                    // them needs its own notification.
                    OnPropertyChanged(nameof(Domain));
                    OnPropertyChanged(nameof(DomainUsername));
                    OnPropertyChanged(nameof(Username));
                }
            }
        }

        private string _password;

        public string Password
        {
            get { return _password; }
            set
            {
                if (!string.Equals(_password, value, StringComparison.Ordinal))
                {
                    _password = value;
                    OnPropertyChanged(nameof(Password));
                }
            }
        }

        private bool _isDomainUser;

        public bool IsDomainUser
        {
            get { return _isDomainUser; }
            set
            {
                if (_isDomainUser != value)
                {
                    _isDomainUser = value;
                    OnPropertyChanged(nameof(Domain));
                    OnPropertyChanged(nameof(DomainUsername));
                    OnPropertyChanged(nameof(IsDomainUser));
                }
            }
        }

        public string Domain
        {
            get
            {
                // Non-domain accounts and a missing user name have no domain at all, so this
                // returns null rather than the placeholder.
                if (!IsDomainUser || Username == null)
                    return null;

                // The "@" form is checked first, so "user@CORP" gives "CORP". Requiring index > 0
                // means a leading separator, as in "@CORP", is not treated as a split.
                var index = Username.IndexOf("@");
                if (index > 0)
                    return Username.Substring(index + 1);

                index = Username.IndexOf("\\");
                if (index > 0)
                    return Username.Substring(0, index);

                // A domain account with neither separator gets this placeholder text instead of
                // null.
                return "(unbekannt)";
            }
        }

        public string DomainUsername
        {
            get
            {
                // Non-domain accounts return the stored name unchanged, including null.
                if (!IsDomainUser || Username == null)
                    return Username;

                var index = Username.IndexOf("@");
                if (index > 0)
                    return Username.Substring(0, index);

                index = Username.IndexOf("\\");
                if (index > 0)
                    return Username.Substring(index + 1);

                return Username;
            }
        }

        private SecureString _securePassword;

        /// <summary>
        /// NotMapped keeps this property out of database mapping.
        /// </summary>
        [NotMapped]
        public SecureString SecurePassword
        {
            get { return _securePassword; }
            set
            {
                if (!object.Equals(_securePassword, value))
                {
                    _securePassword = value;
                    OnPropertyChanged(nameof(SecurePassword));
                }
            }
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as LoginInformationDto);
        }

        public bool Equals(LoginInformationDto other)
        {
            return other != null &&
                   base.Equals(other) &&
                   Username == other.Username &&
                   SecurePassword == other.SecurePassword &&
                   IsDomainUser == other.IsDomainUser &&
                   Domain == other.Domain &&
                   DomainUsername == other.DomainUsername;
        }

        public override int GetHashCode()
        {
            // The hash mixes the same values that Equals compares, so objects that compare equal
            // get the same hash.
            var hashCode = -1097179339;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Username);
            hashCode = hashCode * -1521134295 + EqualityComparer<SecureString>.Default.GetHashCode(SecurePassword);
            hashCode = hashCode * -1521134295 + IsDomainUser.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Domain);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(DomainUsername);
            return hashCode;
        }

        public override string ToString()
        {
            // Returns null when no user name has been set.
            return Username;
        }

        public static bool operator ==(LoginInformationDto dto1, LoginInformationDto dto2)
        {
            // The default comparer handles null on either side before it calls Equals: two nulls
            // compare equal, and a single null does not.
            return EqualityComparer<LoginInformationDto>.Default.Equals(dto1, dto2);
        }

        public static bool operator !=(LoginInformationDto dto1, LoginInformationDto dto2)
        {
            return !(dto1 == dto2);
        }
    }
}
