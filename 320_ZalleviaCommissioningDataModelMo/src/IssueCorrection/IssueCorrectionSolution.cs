using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.IssueCorrection
{
    /// <summary>
    /// The source of the value a correction writes back to the parameter.
    /// </summary>
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public enum IssueCorrectionSolution
    {
        LastValidValue,
        MinimumValue,
        MaximumValue,
        AdditionalMinimumValue,
        AdditionalMaximumValue,
        DefaultValue,
        AdditionalDefaultValue,

        /// <summary>
        /// The corrected value does not fit the type of the parameter (the views' rows without a correction).
        /// </summary>
        TypeMismatch,

        /// <summary>
        /// Kept as the last member; a correction with this value cannot fix the parameter
        /// automatically.
        /// </summary>
        NoSolution,

        // The names the issue correction manager and its views use for the same solutions.
        AdjustValue = LastValidValue,
        AdjustValueToMinimum = MinimumValue,
        AdjustValueToMaximum = MaximumValue,
        AdjustValueToMinimumWarning = AdditionalMinimumValue,
        AdjustValueToMaximumWarning = AdditionalMaximumValue,
        UseDefaultValue = DefaultValue,
        UseAdditionalDefault = AdditionalDefaultValue,
        None = NoSolution
    }
}
