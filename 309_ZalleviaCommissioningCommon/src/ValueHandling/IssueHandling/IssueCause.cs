/*
 * Describes a validation issue by a lookup key and a localized display text, with shared static
 * instances for the empty, illegal-character, minimum, maximum, parse, enum, length and
 * range-warning cases. Equality and hashing use only the key, so two instances with the same key
 * but different texts compare equal and collide in sets and dictionaries.
 */
using Zallevia.Commissioning.Common.Localization;

namespace Zallevia.Commissioning.Common.ValueHandling.IssueHandling
{
    public class IssueCause
    {
        /// <summary>
        /// These initializers run once, so each instance keeps the text LocalizedTexts returned at
        /// type initialization, not a text read again later.
        /// </summary>
        public static IssueCause ValueIsEmptyError { get; } = new IssueCause(nameof(LocalizedTexts.StringEmpty), LocalizedTexts.StringEmpty);
        public static IssueCause ValueIllegalSignsError { get; } = new IssueCause(nameof(LocalizedTexts.StringHasIllegalCharacters), LocalizedTexts.StringHasIllegalCharacters);
        public static IssueCause ValueForMinimumError { get; } = new IssueCause(nameof(LocalizedTexts.ValueTooSmall), LocalizedTexts.ValueTooSmall);
        public static IssueCause ValueForMaximumError { get; } = new IssueCause(nameof(LocalizedTexts.ValueTooBig), LocalizedTexts.ValueTooBig);
        public static IssueCause ValueForParseError { get; } = new IssueCause(nameof(LocalizedTexts.StringNotParsable), LocalizedTexts.StringNotParsable);
        /// <summary>
        /// This key is a literal rather than nameof of its text property, so a lookup by
        /// nameof(LocalizedTexts.IllegalEnumItem) does not match it.
        /// </summary>
        public static IssueCause ValueForIllegalEnumItemError { get; } = new IssueCause("IllegalEnumEntry", LocalizedTexts.IllegalEnumItem);
        public static IssueCause ValueForMaxCharactersError { get;  } = new IssueCause(nameof(LocalizedTexts.StringTooManyCharacters), LocalizedTexts.StringTooManyCharacters);
        public static IssueCause ValueForMinimumWarning { get; } = new IssueCause(nameof(LocalizedTexts.ValueTooSmallWarning), LocalizedTexts.ValueTooSmallWarning);
        public static IssueCause ValueForMaximumWarning { get; } = new IssueCause(nameof(LocalizedTexts.ValueTooBigWarning), LocalizedTexts.ValueTooBigWarning);

        public IssueCause(string issueCauseKey, string issueCauseInformationText)
        {
            IssueCauseKey = issueCauseKey;
            IssueCauseInformationText = issueCauseInformationText;
        }

        public string IssueCauseKey { get; }
        public string IssueCauseInformationText { get; }

        public override bool Equals(object obj)
        {
            return obj is IssueCause issueCause && IssueCauseKey == issueCause.IssueCauseKey;
        }

        public override int GetHashCode()
        {
            // A null key hashes to 0, consistent with Equals, under which two null keys compare
            // equal.
            return IssueCauseKey?.GetHashCode() ?? 0;
        }
    }
}
