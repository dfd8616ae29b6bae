namespace Zallevia.ToolSuite.Core.Managers.OperationMode
{
    /// <summary>
    /// Sets what the suite opens at startup.
    /// </summary>
    public enum StartupMode
    {
        /// <summary>
        /// No startup mode chosen.
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Starts the Suite with the last project
        /// </summary>
        LastProject,
        /// <summary>
        /// Starts with an empty project
        /// </summary>
        NewProject,
        /// <summary>
        /// Starts with a scan for devices.
        /// </summary>
        Scan,
        /// <summary>
        /// Starts with an external project, e.g. given as a command line parameter. Currently MCF or MXF (SignalTool).
        /// </summary>
        ExternalProject,
        /// <summary>
        /// Starts with an external import file, e.g. given as a command line parameter. MSV (only SuiteMotionExport).
        /// </summary>
        ExternalImport,

        /// <summary>
        /// Started for CODESYS (the command line's /OpenCodesys): the suite shows its start page behind the CODESYS main form.
        /// </summary>
        // Chosen because no file names its value: after the values above, so none of them changes.
        Codesys
    }
}
