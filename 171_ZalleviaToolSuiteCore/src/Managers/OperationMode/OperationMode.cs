namespace Zallevia.ToolSuite.Core.Managers.OperationMode
{
    /// <summary>
    /// Sets which parts of the suite are usable; the locking modes disable components while a long
    /// operation runs.
    /// </summary>
    public enum OperationMode
    {
        /// <summary>
        /// An invalid value!
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// The Suite displays the start page. No functions are allowed.
        /// </summary>
        StartPage = 1,

        /// <summary>
        /// The Suite is running and all functions are available.
        /// </summary>
        Full = 2,

        /// <summary>
        /// A project is open.
        /// </summary>
        Project = 3,

        /// <summary>
        /// Every component except for PLC/CODESYS should be locked/deactivated while scanning.
        /// </summary>
        Scan = 4,

        /// <summary>
        /// All components (including PLC) should be locked/deactivated while installing a plug-in
        /// </summary>
        PluginInstallation = 5,

        /// <summary>
        /// All components (including PLC) should be locked/deactivated while closing a project.
        /// </summary>
        ProjectClosing = 6,

        /// <summary>
        /// Every component except for PLC/CODESYS should be locked/deactivated while importing.
        /// </summary>
        Import = 7,

        /// <summary>
        /// The Suite displays the *open* project dialog. No other functions are allowed until...
        /// </summary>
        OpenProjectOnly = 8,

        /// <summary>
        /// The Suite displays the *new* project dialog. No other functions are allowed until...
        /// </summary>
        NewProjectOnly = 9,

        /// <summary>
        /// The Suite displays the *save as* project dialog. No other functions are allowed until...
        /// </summary>
        SaveProjectAsOnly = 10,

        // Chosen because no file names their values: after the values above, so none of them changes.

        /// <summary>
        /// The suite runs for CODESYS: the start page and tabs stay as they are.
        /// </summary>
        Codesys = 11,

        /// <summary>
        /// Standalone modes of single suite functions: all fixed tabs are shown (the office HMI opens on the workspace).
        /// </summary>
        Diag = 12,
        OfficeHMI = 13,
        DeviceScan = 14,
        FunctionTool = 15,

        /// <summary>
        /// The basic tools mode: the tabs are left as they are.
        /// </summary>
        BasicTools = 16
    }
}
