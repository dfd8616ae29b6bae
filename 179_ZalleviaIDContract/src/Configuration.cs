/*
 * Data shapes for job configuration: each Configuration pairs one ConfigurationType category with
 * a list of string key/value items, passed as a list to PostJobAsync.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ID.Contract
{
    public struct Configuration
    {
        public ConfigurationType Type;
        /// <summary>
        /// Because Configuration is a struct, a default value leaves this list null, so check it
        /// before iterating.
        /// </summary>
        public List<ConfigurationItem> Configurations;
    }

    public struct ConfigurationItem
    {
        public string Key;
        public string Value;
    }

    public enum ConfigurationType
    {
        Language,
        SystemInformation,
        RegistryKey,
        DotNetFramework,
        AutomationSuiteApplication,
        AutomationSuiteEngineeringTool,
        AutomationSuiteFunctionTool,
        CodeSysFull,
        UpdateRequestApplication,
        UpdateRequestEngineeringTool,
        UpdateRequestFunctionTool
    }
}
