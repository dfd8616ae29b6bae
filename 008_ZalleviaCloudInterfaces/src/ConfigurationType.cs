namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// Numbering is implicit from Language = 0, so inserting a member shifts every later value.
    /// </summary>
    public enum ConfigurationType
    {
        /// <summary>
        /// Pinned to zero so the default of the field means Language.
        /// </summary>
        Language = 0,
        SystemInformation,
        RegistryKey,
        DotNetFramework,
        AutomationSuiteApplication,
        AutomationSuiteEngineeringTool,
        AutomationSuiteFunctionTool,
        CodeSysFull,
        UpdateRequestApplication,
        UpdateRequestEngineeringTool,
        UpdateRequestFunctionTool,
        Firmware,
        Filter,
        // The values of these members are chosen because no file names them.
        Products,
    }
}
