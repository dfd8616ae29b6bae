using System;

namespace Zallevia.Commissioning.Common.ValueHandling.IssueHandling
{
    /// <summary>
    /// The bundled issue cause keys used by the value handling.
    /// </summary>
    public static class IssueCauseKeys
    {
        /// <summary>
        /// The <see cref="ValueIsEmptyError"/> key indicates an issue cause on empty string. This means, the string needs additional characters.
        /// </summary>
        public const string ValueIsEmptyError = "StringEmpty";

        /// <summary>
        /// The <see cref="ValueIllegalSignsError"/> key indicates an issue cause on string with illegal characters. This means, the string needs custom characters.
        /// </summary>
        public const string ValueIllegalSignsError = "StringHasIllegalCharacters";

        /// <summary>
        /// The <see cref="ValueForMinimumError"/> key indicates an issue cause on value that needs to be increased.
        /// </summary>
        public const string ValueForMinimumError = "ValueTooSmall";

        /// <summary>
        /// The <see cref="ValueForMaximumError"/> key indicates an issue cause on value that needs to be decreased.
        /// </summary>
        public const string ValueForMaximumError = "ValueTooBig";

        /// <summary>
        /// The <see cref="ValueForParseError"/> key indicates an issue cause on value that can not be parsed (for example string to int).
        /// </summary>
        public const string ValueForParseError = "StringNotParsable";

        /// <summary>
        /// The <see cref="ValueForIllegalEnumItemError"/> key indicates an issue cause on value that is not listed as enumerable value.
        /// </summary>
        public const string ValueForIllegalEnumItemError = "IllegalEnumEntry";

        /// <summary>
        /// The <see cref="ValueForMaxCharactersError"/> key indicates an issue cause on string with countless characters.
        /// </summary>
        public const string ValueForMaxCharactersError = "StringTooManyCharacters";

        /// <summary>
        /// The <see cref="ValueForMinimumWarning"/> key indicates an issue cause on value that can be increased for improving the system.
        /// </summary>
        public const string ValueForMinimumWarning = "ValueTooSmallWarning";

        /// <summary>
        /// The <see cref="ValueForMaximumWarning"/> key indicates an issue cause on value that can be decreased for improving the system.
        /// </summary>
        public const string ValueForMaximumWarning = "ValueTooBigWarning";

        /// <summary>
        /// The <see cref="PossibilityWarning"/> key indicates an issue cause on value that has an alternative for improving the system.
        /// </summary>
        public const string PossibilityWarning = "PossibilityWarning";

        /// <summary>
        /// This is probably an outdated issue cause key.
        /// </summary>
        [Obsolete("Not needed anymore. Please remove.", false)]
        public const string NoTextPossibilityWarning = "NoTextPossibilityWarning";

        /// <summary>
        /// The <see cref="CheckRegexError"/> key indicates an issue cause on string not containing the alternatives given via regex.
        /// </summary>
        public const string CheckRegexError = "CheckRegexError";

        /// <summary>
        /// The <see cref="CheckRegexWarning"/> key indicates an issue cause on string not containing the alternatives given via regex. This improves the system.
        /// </summary>
        public const string CheckRegexWarning = "CheckRegexWarning";
    }
}
