/*
 * Immutable outcome of a terminal configuration change check, built by two factory methods that
 * set the allowed flag and an information value that defaults to None.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Validation
{
    public struct TerminalConfigurationChangeValidationResult
    {
        /// <summary>
        /// The default is qualified with the Validation namespace because inside this struct the
        /// bare name also refers to the property of the same name.
        /// </summary>
        public static TerminalConfigurationChangeValidationResult OperationIsNotAllowed(
            TerminalConfigurationChangeInformation information = Validation.TerminalConfigurationChangeInformation.None)
        {
            return new TerminalConfigurationChangeValidationResult
            {
                IsOperationAllowed = false,
                TerminalConfigurationChangeInformation = information
            };
        }

        public static TerminalConfigurationChangeValidationResult OperationIsAllowed(
            TerminalConfigurationChangeInformation information = Validation.TerminalConfigurationChangeInformation.None)
        {
            return new TerminalConfigurationChangeValidationResult
            {
                IsOperationAllowed = true,
                TerminalConfigurationChangeInformation = information
            };
        }

        public bool IsOperationAllowed { get; private set; }
        /// <summary>
        /// Nullable, but both factories always assign it; null appears only in a default struct
        /// instance, which also reports the operation as not allowed.
        /// </summary>
        public TerminalConfigurationChangeInformation? TerminalConfigurationChangeInformation { get; private set; }
    }
}
