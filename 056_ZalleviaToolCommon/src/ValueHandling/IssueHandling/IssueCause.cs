/*
 * Describes one validation problem as a key plus an information text, and offers shared instances
 * for common error and warning cases. Two causes are equal when their keys match, whatever their
 * texts. The hash code follows only the key, so it stays consistent with that rule.
 */
using Zallevia.Tool.Common.Localization;

namespace Zallevia.Tool.Common.ValueHandling.IssueHandling
{
    public class IssueCause
    {
        public IssueCause(string issueCauseKey, string issueCauseInformationText)
        {
            IssueCauseKey = issueCauseKey;
            IssueCauseInformationText = issueCauseInformationText;
        }

        public override bool Equals(object obj)
        {
            if (obj is IssueCause other)
            {
                return IssueCauseKey == other.IssueCauseKey;
            }
            return false;
        }
        public override int GetHashCode() => IssueCauseKey?.GetHashCode() ?? 0;

        public string IssueCauseKey { get; }
        public string IssueCauseInformationText { get; }
        /// <summary>
        /// Each shared instance reads its text from LocalizedTexts once, when the static properties
        /// are initialized, and keeps that string afterwards. Some keys come from nameof and so
        /// equal the LocalizedTexts member name; the others are fixed literals.
        /// </summary>
        public static IssueCause ValueIsEmptyError { get; } = new IssueCause("StringEmpty", LocalizedTexts.StringEmpty);
        public static IssueCause ValueIllegalSignsError { get; } = new IssueCause(nameof(LocalizedTexts.StringHasIllegalCharacters), LocalizedTexts.StringHasIllegalCharacters);
        public static IssueCause ValueForMinimumError { get; } = new IssueCause(nameof(LocalizedTexts.ValueTooSmall), LocalizedTexts.ValueTooSmall);
        public static IssueCause ValueForMaximumError { get; } = new IssueCause(nameof(LocalizedTexts.ValueTooBig), LocalizedTexts.ValueTooBig);
        public static IssueCause ValueForParseError { get; } = new IssueCause("StringNotParsable", LocalizedTexts.StringNotParsable);
        public static IssueCause ValueForIllegalEnumItemError { get; } = new IssueCause("IllegalEnumEntry", LocalizedTexts.IllegalEnumItem);
        public static IssueCause ValueForMaxCharactersError { get; } = new IssueCause("StringTooManyCharacters", LocalizedTexts.StringTooManyCharacters);

        public static IssueCause ValueForMinimumWarning { get; } = new IssueCause(nameof(LocalizedTexts.ValueTooSmallWarning), LocalizedTexts.ValueTooSmallWarning);
        public static IssueCause ValueForMaximumWarning { get; } = new IssueCause(nameof(LocalizedTexts.ValueTooBigWarning), LocalizedTexts.ValueTooBigWarning);
    }
}
