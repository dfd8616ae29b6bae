namespace Zallevia.TORNETOR.PlugInImplementation.CMXR {
    /// <summary>
    /// Stores the command names for the PlugIn
    /// </summary>  
    public sealed class Commands {
        
        /// <summary>
        /// Opens dialog to add Option Card
        /// </summary>
        public const string AddOptionCard = "AddOptionCard";

        /// <summary>
        /// Opens dialog to remove Option Card
        /// </summary>
        public const string RemoveOptionCard = "RemoveOptionCard";

        /// <summary>
        /// Opens dialog to update Axis Link Addresses
        /// </summary>
        public const string UpdateAxisLink = "UpdateAxisLink";

        /// <summary>
        /// Opens dialog to ini Flashcard Contents
        /// </summary>
        public const string InitFlashcard = "InitFlashcard";

        /// <summary>
        /// Starts instance of OMVTeach Language Editor
        /// </summary>
        public const string StartTeachView = "StartTeachView";

        /// <summary>
        /// Starts instance of codesys
        /// </summary>
        public const string StartCodesys = "StartCodesys";

        /// <summary>
        /// Downloads File(s) from Directory on PC to Device
        /// </summary>
        public const string DownloadToDirectory = "DownloadToDirectory";

        /// <summary>
        /// Uploads File(s) from Device to Directory on PC
        /// </summary>
        public const string UploadFromDirectory = "UploadFromDirectory";

        /// <summary>
        /// Opens dialog for interface settings
        /// </summary>
        public const string ShowInterfaceSettingsDialog = "ShowInterfaceSettingsDialog";

        /// <summary>
        /// Restarts connection and reading devices
        /// </summary>
        public const string ResetDevice = "ResetDevice";

        /// <summary>
        /// Adds a new Project to the Device
        /// </summary>
        public const string AddProject = "AddProject";

        /// <summary>
        /// Allows to edit selected project
        /// </summary>
        public const string EditProject = "EditProject";

        /// <summary>
        /// Opens editor for selected project
        /// </summary>
        public const string OpenProject = "OpenProject";

        /// <summary>
        /// Removes selected project from the Device
        /// </summary>
        public const string RemoveProject = "RemoveProject";

        /// <summary>
        /// Adds a new Program to the Device
        /// </summary>
        public const string AddProgram = "AddProgram";

        /// <summary>
        /// Allows to edit selected Program
        /// </summary>
        public const string EditProgram = "EditProgram";

        /// <summary>
        /// Opens editor for selected Program
        /// </summary>
        public const string OpenProgram = "OpenProgram";

        /// <summary>
        /// Removes selected Program from the Device
        /// </summary>
        public const string RemoveProgram = "RemoveProgram";

        /// <summary>
        /// Updates the tools state
        /// </summary>
        public const string ToolsStatusChanged = "ToolsStatusChanged";

        /// <summary>
        /// Updates the projects state
        /// </summary>
        public const string ProjectsStatusChanged = "ProjectsStatusChanged";

        /// <summary>
        /// Updates the programs state
        /// </summary>
        public const string ProgramsStatusChanged = "ProgramsStatusChanged";

        /// <summary>
        /// Refreshes the program table displayed on the program control
        /// </summary>
        public const string UpdateProgramTable = "UpdateProgramTable";

        /// <summary>
        /// Refreshes the tool table displayed on the tools control
        /// </summary>
        public const string UpdateToolTable = "UpdateToolTable";

        /// <summary>
        /// Updates the compile state
        /// </summary>
        public const string UpdateCompileState = "UpdateCompileState";

        /// <summary>
        /// Checks the endpoint configuration file
        /// </summary>
        public const string CheckEndpointsFile = "CheckEndpointsFile";

        /// <summary>
        /// Compiles Teach Programs from Codesys Project
        /// </summary>
        public const string Compile = "Compile";

        /// <summary>
        /// Updates the Tab Visibility depending on the Codesys Access
        /// </summary>
        public const string UpdateTabsVisibility = "UpdateTabsVisibility";

        /// <summary>
        /// Additional upload command to prevent conflict with other plug-ins
        /// </summary>
        public const string Upload = "CmxrUpload";

        /// <summary>
        /// Additional download command to prevent conflict with other plug-ins
        /// </summary>
        public const string Download = "CmxrDownload";

        /// <summary>
        /// Uploads a program
        /// </summary>
        public const string UploadProgram = "UploadProgram";

        /// <summary>
        /// Downloads a program
        /// </summary>
        public const string DownloadProgram = "DownloadProgram";

        /// <summary>
        /// Uploads a project
        /// </summary>
        public const string UploadProject = "UploadProject";

        /// <summary>
        /// Downloads a project
        /// </summary>
        public const string DownloadProject = "DownloadProject";

        /// <summary>
        /// Updates SDO List count in project view
        /// </summary>
        public const string UpdateSdoListCount = "UpdateSdoListCount";

        /// <summary>
        /// Updates data and state in the programs UI
        /// </summary>
        public const string ResetProgramTable = "ResetProgramTable";

        /// <summary>
        /// Updates data and state in the reference systems UI
        /// </summary>
        public const string ResetReferenceSystemsTable = "ResetReferenceSystemsTable";

        /// <summary>
        /// Updates data and state in the tools UI
        /// </summary>
        public const string ResetToolTable = "ResetToolTable";

        /// <summary>
        /// Updates data after uploading
        /// </summary>
        public const string AfterUpload = "AfterUpload";

        /// <summary>
        /// Shows patch editor for manual patching of device
        /// </summary>
        public const string ShowPatchEditor = "ShowPatchEditor";

        /// <summary>
        /// Prepares the device for Encryption
        /// </summary>
        public const string EnableEncryption = "EnableEncryption";

        /// <summary>
        /// Updates data and state in the codesys project
        /// </summary>
        public const string ResetCodesysProject = "ResetCodesysProject";

        /// <summary>
        /// Updates data and state in the FlexTransferLink interface UI
        /// </summary>
        public const string UpdateFtlSystems = "UpdateFtlSystems";

        /// <summary>
        /// Sets Emulation Startup Language
        /// </summary>
        public const string SetCdsaEmulationStartupLanguage = "SetCdsaEmulationStartupLanguage";

        /// <summary>
        /// Switches the "Go Online"/"Go Offline" button in the Codesys
        /// VisuElement to its opposite
        /// </summary>
        public const string SetOnlineOfflineButton = "SetOnlineOfflineButton";

        /// <summary>
        /// Resets tripod transformation parameters to default
        /// </summary>
        public const string SetTripodTransformationParametersToDefault = "SetTripodTransformationParametersToDefault";

        /// <summary>
        /// Updates codesys pcl status
        /// </summary>
        public const string UpdateCodesysUpToDateStatus = "UpdateCodesysUpToDateStatus";
        
        /// <summary>
        /// The private constructor stops anyone from creating an instance, so the class only serves
        /// as a holder for its const names. Because these are const strings, their values get
        /// copied into every assembly that references them at compile time. Changing a value here
        /// therefore needs every dependent assembly rebuilt, or the old and new names stop
        /// matching. The value of each constant is the command name itself, so a new entry should
        /// keep that pattern unless it has to be set apart, as with Upload and Download, whose
        /// values carry the "Cmxr" prefix even though their field names do not. Anything that
        /// matches commands compares the string value, not the field name, so renaming a field is
        /// harmless, but altering a value is a change to the command's identity. Two fields holding
        /// the same value could not be told apart once dispatched, so each new value needs to be
        /// unique within this class and must also not clash with command names used by other
        /// plug-ins.
        /// </summary>
        private Commands() {
        }
    }
}
