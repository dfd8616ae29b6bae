// The value checks of ParameterValueBase, named as the keys in ErrorConditions; the issue correction assistant of 067
// tells the issues of a value apart by these names.
namespace Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase
{
    /// <summary>The checks whose failure makes a value an error (see <see cref="ErrorConditions"/>).</summary>
    public enum ParameterValueErrors
    {
        ParameterValueBaseStringEmpty,
        ParameterValueBaseStringHasIllegalCharacters,
        ParameterValueBaseValueTooSmall,
        ParameterValueBaseValueTooBig,
        ParameterValueBaseStringNotParsable,
        ParameterValueBaseStringTooManyCharacters,
    }

    /// <summary>The checks whose failure gives a value a warning (see <see cref="ErrorConditions"/>).</summary>
    public enum ParameterValueWarnings
    {
        ParameterValueBaseValueTooSmallWarning,
        ParameterValueBaseValueTooBigWarning,
        ParameterValueBasePossibilityWarning,
        ParameterValueBaseNoTextPossibilityWarning,
    }
}
