/*
 * Gathers the string identifiers for the outcomes of checking a parameter value: errors for text
 * that is empty, has illegal characters, cannot be parsed or is too long, or a value that is too
 * small or too big, and warnings for limits and possibilities.
 */
namespace Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase
{
    public class ErrorConditions
    {
        /// <summary>
        /// As const fields, these strings are compiled into each caller, so changing one means
        /// rebuilding those callers.
        /// </summary>
        public const string CheckValueIsEmptyError = "ParameterValueBaseStringEmpty";
        public const string CheckValueIllegalSignsError = "ParameterValueBaseStringHasIllegalCharacters";
        public const string CheckValueForMinimumError = "ParameterValueBaseValueTooSmall";
        public const string CheckValueForMaximumError = "ParameterValueBaseValueTooBig";
        public const string CheckValueForParseError = "ParameterValueBaseStringNotParsable";
        public const string CheckValueForMaxCharacters = "ParameterValueBaseStringTooManyCharacters";
        public const string CheckValueForMinimumWarning = "ParameterValueBaseValueTooSmallWarning";
        public const string CheckValueForMaximumWarning = "ParameterValueBaseValueTooBigWarning";
        public const string CheckPossibilityWarning = "ParameterValueBasePossibilityWarning";
        public const string CheckNoTextPossibilityWarning = "ParameterValueBaseNoTextPossibilityWarning";
    }
}
