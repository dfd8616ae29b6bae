namespace Zallevia.Tool.Common.ValueHandling.IssueHandling
{
    /// <summary>
    /// Strongly typed <see cref="Issue.CauseKey"/> with content for <see cref="IIssueCauseKeyService"/> translations.
    /// </summary>
    public static class IssueCauseKeys
    {
        /// <summary>
        /// Issue is caused by an empty value.
        /// </summary>
        public const string ValueIsEmptyError = "StringEmpty";

        /// <summary>
        /// Issue is caused by a value that has illegal signs.
        /// </summary>
        public const string ValueIllegalSignsError = "StringHasIllegalCharacters";

        /// <summary>
        /// Issue is caused by a value that is too small.
        /// </summary>
        public const string ValueForMinimumError = "ValueTooSmall";

        /// <summary>
        /// Issue is caused by a value that is too big.
        /// </summary>
        public const string ValueForMaximumError = "ValueTooBig";

        /// <summary>
        /// Issue is caused by a value that cannot be parsed.
        /// </summary>
        public const string ValueForParseError = "StringNotParsable";

        /// <summary>
        /// Issue is caused by a value that is not part of the enum.
        /// </summary>
        public const string ValueForIllegalEnumItemError = "IllegalEnumEntry";

        /// <summary>
        /// Issue is caused by a value with too many characters.
        /// </summary>
        public const string ValueForMaxCharactersError = "StringTooManyCharacters";

        /// <summary>
        /// Warning caused by a value that is too small.
        /// </summary>
        public const string ValueForMinimumWarning = "ValueTooSmallWarning";

        /// <summary>
        /// Warning caused by a value that is too big.
        /// </summary>
        public const string ValueForMaximumWarning = "ValueTooBigWarning";

        /// <summary>
        /// Issue that tells the user what different Possibilities are. 
        /// </summary>
        public const string PossibilityWarning = "PossibilityWarning";

        /// <summary>
        /// Issue that tells the user, that no possibilities is allowed.
        /// </summary>
        public const string NoTextPossibilityWarning = "NoTextPossibilityWarning";

        /// <summary>
        /// Issue caused by string not matching regex.
        /// </summary>
        public const string CheckRegexError = "CheckRegexError";

        /// <summary>
        /// Issue caused by string matching regex.
        /// </summary>
        public const string CheckRegexWarning = "CheckRegexWarning";
    }
}
