using Arp.Base.Rsc.Commons;
using Arp.Base.Rsc.Commons.Services;

namespace Arp.System.Um.Services.Internal
{
    /// <summary>
    /// Intervals to determine the password changeable intervals
    /// </summary>
    public enum PasswordPolicyInterval
    {
        /// <summary>
        /// None is the zero value, which leaves the change interval without a unit.
        /// </summary>
        None,
        /// <summary>
        /// IntervalCount is measured in this unit, so Weeks with IntervalCount 2 means a 14 day
        /// interval.
        /// </summary>
        Days,
        Weeks,
        Years
    }

    /// <summary>
    /// Parameters containing the password policy of the account.
    /// </summary>
    [WbmAttribute]
    public struct PasswordPolicyParameter
    {
        /// <summary>
        /// characters that are allowed in the password (i.e.: a-z, A-Z, 0-9, ASCII-printable, All printable)
        /// </summary>
        [MaxStringSize(64)]
        public string AllowedASCIISymbols;

        /// <summary>
        /// Is the number of passwords that cannot be reused.
        /// </summary>
        public uint ReusedGenerationCount;

        /// <summary>
        /// is the number of password changes that are allowed.
        /// </summary>
        public uint AllowedPasswordChanges;

        /// <summary>
        /// Is the measured type of the changeable interval.
        /// </summary>
        public PasswordPolicyInterval IntervalType;

        /// <summary>
        /// is the changeable intervall value.
        /// </summary>
        public uint IntervalCount;

        /// <summary>
        /// Defines whether username is a part of the pW
        /// </summary>
        public bool BlockUsername;

        /// <summary>
        /// Defines whether the last X pWs are equal to the new pW
        /// </summary>
        public bool BlockReusedPasswords;

        /// <summary>
        /// is the main flag for all password policies.
        /// </summary>
        public bool CheckBlockList;

        /// <summary>
        /// Shows if the Interval is active.
        /// </summary>
        public bool CheckPwChangableInterval;

        /// <summary>
        /// The minimum of character in the password.
        /// </summary>
        public uint MinCharCount;

        /// <summary>
        /// The minimum of ASCII-s in the password.
        /// </summary>
        public uint MinASCIICount;

        /// <summary>
        /// The minimum of lower and upper case characters in the password
        /// </summary>
        public uint MinMixedCharCount;

        /// <summary>
        /// The minimum of decimal numbers in the password.
        /// </summary>
        public uint MinNumberCount;

        /// <summary>
        /// The minimum of special characters in the password.
        /// </summary>
        public uint MinSymbolCount;

        /// <summary>
        /// The minimum of unicodes in the password.
        /// </summary>
        public uint MinUnicodeCount;
    }
}
