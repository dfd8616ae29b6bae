/*
 * Choices of correction value: last valid, limits, defaults, their additional variants, or
 * NoSolution.
 */
namespace Zallevia.Tool.Drives.UIBase.Assistants.IssueCorrectionAssistent
{
	public enum IssueCorrectionSolution
	{
		LastValidValue,
		MinimumValue,
		MaximumValue,
		AdditionalMinimumValue,
		AdditionalMaximumValue,
		DefaultValue,
		AdditionalDefaultValue,
		NoSolution,
	}
}
