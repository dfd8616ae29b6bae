namespace Zallevia.CPX.Control.Resources
{
    public static class CpxStrings
    {
        /// <summary>Format: {0} lowest, {1} highest allowed value.</summary>
        public static string _RangeInputError { get { return "Please enter a value from {0} to {1}."; } }
        public static string _InvalidValue { get { return "Invalid value"; } }
        public static string _UnknownModule { get { return "Module {0} (code {1}, subcode {2}) is not in the catalog."; } }
        public static string _CommunicationError { get { return "Command to module {0} failed: {1}"; } }
    }
}
