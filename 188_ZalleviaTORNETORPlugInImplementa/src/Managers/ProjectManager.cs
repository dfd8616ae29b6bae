// Whether projects are FTL-encrypted, as the project tree, the project list and the FTL upload and download ask it. A
// local project is encrypted when its folder holds the marker file "encrypt" (the upload writes it); on the controller
// an encrypted project is the archive "encrypted.tta" in the project's folder.
using System.IO;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers
{
    public partial class ProjectManager
    {
        private const string EncryptMarkerFileName = "encrypt";
        private const string EncryptedArchiveFileName = "encrypted.tta";

        public partial class Project
        {
            /// <summary>Whether the project is FTL-encrypted (its folder holds the marker).</summary>
            public bool Encrypt { get; internal set; }
        }

        /// <summary>Whether the local project of the name is FTL-encrypted.</summary>
        public static bool IsLocalProjectEncrypted(IEditorServiceProvider serviceProvider, string projectName)
        {
            return File.Exists(Path.Combine(LocalProjectDirectory(serviceProvider, projectName), EncryptMarkerFileName));
        }

        /// <summary>Whether the project folder on the controller holds an encrypted archive.</summary>
        public static bool IsRemoteProjectEncrypted(ICmxrFileAccess fileAccess, string remoteProjectDirectory)
        {
            return GetEncryptedProjectArchive(fileAccess, remoteProjectDirectory) != null;
        }

        /// <summary>The encrypted archive in the project folder on the controller (null if the project is not encrypted).</summary>
        public static string GetEncryptedProjectArchive(ICmxrFileAccess fileAccess, string remoteProjectDirectory)
        {
            string archive = Path.Combine(remoteProjectDirectory, EncryptedArchiveFileName);
            return fileAccess.IsFileExisting(archive) ? archive : null;
        }

        /// <summary>Shows the projects' encryption as it is now (the project tree and list are read again).</summary>
        public static void CheckEncryptionStatus(ICMXRC2VarsT parameters, IEditorServiceProvider serviceProvider)
        {
            serviceProvider.SendCommand("ProjectsStatusChanged", CommandEventArgs.Empty);
        }

        /// <summary>Marks the local project as FTL-encrypted or takes the mark away.</summary>
        private void SetLocalProjectEncrypted(string projectName, bool encrypt)
        {
            string marker = Path.Combine(Path.Combine(ProjectsDirectory, projectName + ".tt"), EncryptMarkerFileName);
            if (encrypt && !File.Exists(marker)) File.Create(marker).Close();
            else if (!encrypt && File.Exists(marker)) File.Delete(marker);
        }

        private static string LocalProjectDirectory(IEditorServiceProvider serviceProvider, string projectName)
        {
            string devicePath = VariableAccess.GetVariables(serviceProvider).System.DevicePath.Value.StringValue;
            return Path.Combine(Path.Combine(devicePath, Path.Combine(ControllerDataDirectoryName, ProjectsDirectoryName)), projectName + ".tt");
        }
    }
}
