namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.Rockwell
{
    /// <summary>
    /// Interface for the export options.
    /// </summary>
    public interface IRockwellOptions
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the default name.
        /// </summary>
        string DefaultName { get; set; }

        /// <summary>
        /// Gets a value indicating whether the configured name is valid or not.
        /// </summary>
        bool IsNameValid();

        /// <summary>
        /// Gets or sets the assembly mode.
        /// </summary>
        RockwellIOAssemblyModes AssemblyMode { get; set; }

        /// <summary>
        /// Gets the default assembly mode.
        /// </summary>
        RockwellIOAssemblyModes GetDefaultAssemblyMode();

        /// <summary>
        /// Gets or sets the data type fixed.
        /// </summary>
        RockwellDatatypesFixed DataTypeFixed { get; set; }

        /// <summary>
        /// Gets or sets the size of the input assembly.
        /// </summary>
        int InputAssemblySize { get; set; }

        /// <summary>
        /// Gets the size of the default input assembly.
        /// </summary>
        int GetDefaultInputAssemblySize();

        /// <summary>
        /// Gets or sets the size of the output assembly.
        /// </summary>
        int OutputAssemblySize { get; set; }

        /// <summary>
        /// Gets the size of the default output assembly.
        /// </summary>
        int GetDefaultOutputAssemblySize();

        /// <summary>
        /// Gets or sets the configuration assembly.
        /// </summary>
        RockwellConfigurationAssembly ConfigurationAssembly { get; set; }

        /// <summary>
        /// Gets the default configuration assembly.
        /// </summary>
        RockwellConfigurationAssembly GetDefaultConfigurationAssembly();

        /// <summary>
        /// Gets or sets the selected configuration modules.
        /// </summary>
        string SelectedConfigurationModules { get; set; }

        /// <summary>
        /// Gets or sets the status assembly.
        /// </summary>
        RockwellStatusAssembly StatusAssembly { get; set; }

        /// <summary>
        /// Gets the default status assembly.
        /// </summary>
        RockwellStatusAssembly GetDefaultStatusAssembly();

        /// <summary>
        /// Gets or sets a value indicating whether the web server is enabled or not.
        /// </summary>
        bool WebServerEnable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the web server access is enabled or not.
        /// </summary>
        bool WebServerWriteAccess { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the SNMP is enabled or not.
        /// </summary>
        bool SnmpEnable { get; set; }

        /// <summary>
        /// Gets or sets the rockwell device ip address.
        /// </summary>
        string IpAddress { get; set; }

        /// <summary>
        /// Sets the default name.
        /// </summary>
        /// <param name="newDefaultName">The new default name.</param>
        void SetDefaultName(string newDefaultName);
    }

    /// <summary>
    /// Configuration assembly enumeration.
    /// </summary>
    public enum RockwellConfigurationAssembly
    {
        /// <summary>
        /// Disabled enumeration.
        /// </summary>
        Disabled,

        /// <summary>
        /// Complete system enumeration.
        /// </summary>
        CompleteSystem,

        /// <summary>
        /// Module specific enumeration.
        /// </summary>
        ModuleSpecific,

        /// <summary>
        /// Configuration assembly with id (the default of the export options).
        /// </summary>
        ConfigurationAssemblyWithId,
    }

    /// <summary>
    /// Data types fixed enumeration.
    /// </summary>
    public enum RockwellDatatypesFixed
    {
        /// <summary>
        /// None enumeration.
        /// </summary>
        none,

        /// <summary>
        /// SINT enumeration.
        /// </summary>
        SINT,

        /// <summary>
        /// DINT enumeration.
        /// </summary>
        DINT,

        /// <summary>
        /// Segmentation (the default of the export options: 16-byte assemblies).
        /// </summary>
        Segmentation,
    }

    /// <summary>
    /// I/O assembly modes enumeration.
    /// </summary>
    public enum RockwellIOAssemblyModes
    {
        /// <summary>
        /// Exact length nested DINT enumeration.
        /// </summary>
        ExactNested,

        /// <summary>
        /// Exact length best fitting enumeration.
        /// </summary>
        BestFitting,

        /// <summary>
        /// Fixed length enumeration.
        /// </summary>
        Fixed,

        /// <summary>
        /// Informative (the default of the export options).
        /// </summary>
        Informative,
    }

    /// <summary>
    /// Status assembly enumeration.
    /// </summary>
    public enum RockwellStatusAssembly
    {
        /// <summary>
        /// None enumeration.
        /// </summary>
        Disabled,

        /// <summary>
        /// Global diagnosis enumeration.
        /// </summary>
        Global,

        /// <summary>
        /// Global and module diagnosis enumeration.
        /// </summary>
        GlobalAndModuleSpecific,

        /// <summary>
        /// Static assembly with health word (the default of the export options).
        /// </summary>
        StaticAssemblyWithHealthword,

        /// <summary>
        /// Static assembly with health word, fieldbus specific (the default of the fixed assembly mode).
        /// </summary>
        StaticAssemblyWithHealthwordFieldbusspecific,
    }
}
