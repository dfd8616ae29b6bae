/*
 * Holds the internal command names as string constants, and each constant's value is spelled
 * exactly like its own identifier. The class is sealed and its constructor is private, so it only
 * serves as a container of constants and is never instantiated.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    /// <summary>
    /// Enumerates internal command names and provides constants for each one.
    /// </summary>
    public sealed class Commands
    {
        /// <summary>
        /// These are const fields, so their values are copied into each assembly that reads them at
        /// compile time. Changing a value needs every referencing assembly rebuilt. Every entry
        /// here keeps its value equal to its identifier.
        /// </summary>
        public const string AddOptionCard = "AddOptionCard";
        public const string RemoveOptionCard = "RemoveOptionCard";
        public const string UpdateAxisLink = "UpdateAxisLink";
        public const string InitFlashcard = "InitFlashcard";
        public const string StartTeachView = "StartTeachView";
        public const string DownloadToDirectory = "DownloadToDirectory";
        public const string UploadFromDirectory = "UploadFromDirectory";
        public const string ShowInterfaceSettingsDialog = "ShowInterfaceSettingsDialog";
        public const string ResetDevice = "ResetDevice";
        /// <summary>
        /// Project and program commands form parallel groups of Add, Edit, Open and Remove. Each
        /// has a distinct string, so a lookup keyed on these strings cannot mix up the two groups.
        /// </summary>
        public const string AddProject = "AddProject";
        public const string EditProject = "EditProject";
        public const string OpenProject = "OpenProject";
        public const string RemoveProject = "RemoveProject";
        public const string AddProgram = "AddProgram";
        public const string EditProgram = "EditProgram";
        public const string OpenProgram = "OpenProgram";
        public const string RemoveProgram = "RemoveProgram";
        public const string ProjectsStatusChanged = "ProjectsStatusChanged";
        public const string ProgramsStatusChanged = "ProgramsStatusChanged";
        public const string DownloadProjects = "DownloadProjects";
        public const string UpdateProgramTable = "UpdateProgramTable";
        public const string UpdateCompileState = "UpdateCompileState";
        public const string CheckEndpointsFile = "CheckEndpointsFile";
        public const string Compile = "Compile";
        public const string UpdateTabsVisibility = "UpdateTabsVisibility";
        public const string UploadProgram = "UploadProgram";
        public const string DownloadProgram = "DownloadProgram";
        public const string UploadProject = "UploadProject";
        public const string DownloadProject = "DownloadProject";
        public const string UpdateSdoListCount = "UpdateSdoListCount";
        public const string ResetProgramTable = "ResetProgramTable";
        /// <summary>
        /// A new constant should follow the same rule. Identifiers within a class are unique, so a
        /// value equal to its identifier cannot collide with an existing command string.
        /// </summary>
        public const string AfterUpload = "AfterUpload";

        /// <summary>
        /// Prevents a default instance of the <see cref="Commands"/> class from being created.
        /// </summary>
        private Commands() {}
    }
}
