/*
 * Picks and prepares the folders the suite works in. Construction first creates the per-user and
 * machine-wide data folders and makes sure the machine-wide one grants the Everyone group
 * inherited Modify rights. It then makes sure the project default path held by the settings
 * manager names a usable folder, filling or replacing it with the Documents folder, or the Windows
 * drive root, plus the configured subdirectory. CheckAndCreateProjectPathIsValid does that
 * validation and creates the folder as a side effect, and it is public so other paths can be
 * checked the same way. Failures in the first step are only logged, while failing to settle a
 * project path makes the constructor throw.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;

namespace Zallevia.ToolSuite.Core.Managers.Settings
{
    using System.IO;
    using Zallevia.Common;

    public class PathManager : IPathManager
    {
        /// <summary>
        /// Per-user roaming application data folder; it is only created, and its permissions are
        /// left unchanged.
        /// </summary>
        public static readonly string UserDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Zallevia", "Zallevia Automation Suite");

        /// <summary>
        /// Machine-wide data folder shared by all users; TryCreateDataFolder adds the Everyone
        /// Modify rule to this folder only.
        /// </summary>
        public static readonly string ApplicationDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Zallevia", "Zallevia Automation Suite");

        private readonly SystemInstancesBase _systemInstancesBase;
        private static readonly Log _logger = new Log(typeof(PathManager));

        /// <summary>
        /// Sets up a new path manager with the given set of settings.
        /// </summary>
        /// <param name="systemInstancesBase">The settings to use.</param>
        public PathManager(SystemInstancesBase systemInstancesBase)
        {
            // Must be assigned before the two calls below, since both read settings through it.
            this._systemInstancesBase = systemInstancesBase;
            // Runs first and catches everything it raises, so a folder or permission problem never
            // stops construction, unlike InitProjectDefaultPath.
            TryCreateDataFolder();
            InitProjectDefaultPath();
        }

        /// <summary>
        /// Fills ProjectDefaultPath when blank, then validates it; on failure it recomputes the
        /// same fallback and validates once more, throwing if that also fails. For example, with no
        /// Documents folder and a Windows directory of C:\Windows, the path becomes C:\ combined
        /// with DefaultSubDirectory. Each assignment goes through the property into the settings
        /// manager.
        /// </summary>
        private void InitProjectDefaultPath()
        {
            string error;
            if (string.IsNullOrWhiteSpace(ProjectDefaultPath))
            {
                // The drive root fallback is used when the Documents folder is reported empty or
                // does not exist on disk.
                if (String.IsNullOrWhiteSpace(Environment.GetFolderPath(Environment.SpecialFolder.Personal)) || !Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal)))
                {
                    _logger.Error("Environment.SpecialFolder.MyDocuments is emtpy or does not exist!");

                    if (String.IsNullOrWhiteSpace(Path.GetPathRoot(WindowsDirectory())))
                    {
                        _logger.Error("We couldn't get the root path from the Windowsdirectory!");
                        throw new Exception("We couldn't get the root path from the Windowsdirectory!");
                    }
                    ProjectDefaultPath = Path.Combine(Path.GetPathRoot(WindowsDirectory()), DefaultSubDirectory);

                }
                else
                {
                    ProjectDefaultPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DefaultSubDirectory);
                }
            }

            // Runs even for a freshly computed default, which also creates that folder if it is
            // absent.
            if (!CheckAndCreateProjectPathIsValid(ProjectDefaultPath, out error))
            {
                _logger.Error(() => $"Project default path \"{ProjectDefaultPath}\" is not valid ({error})! Resetting to installation default.");
                // A rejected path is replaced whatever it held; the selection below mirrors the
                // one above but throws if the new path is rejected too.
                if (String.IsNullOrWhiteSpace(Environment.GetFolderPath(Environment.SpecialFolder.Personal)) || !Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal)))
                {
                    _logger.Error("Environment.SpecialFolder.MyDocuments is emtpy or does not exist!");

                    if (String.IsNullOrWhiteSpace(Path.GetPathRoot(WindowsDirectory())))
                    {
                        _logger.Error("We couldn't get the root path from the Windowsdirectory!");
                        throw new Exception("We couldn't get the root path from the Windowsdirectory!");
                    }

                    ProjectDefaultPath = Path.Combine(Path.GetPathRoot(WindowsDirectory()), DefaultSubDirectory);

                    if (!CheckAndCreateProjectPathIsValid(ProjectDefaultPath, out error))
                    {
                        throw new Exception("We couldn't create a default ProjectPath:" + error);
                    }

                }
                else
                {
                    ProjectDefaultPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DefaultSubDirectory);

                    if (!CheckAndCreateProjectPathIsValid(ProjectDefaultPath, out error))
                    {
                        throw new Exception("We couldn't create a default ProjectPath:" + error);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when path is absolute, an existing ancestor is found and any missing
        /// folders below it have been created; error is then null, otherwise a resource message.
        /// Any exception, such as the one Uri raises for a relative string or a failed creation,
        /// returns false with the exception message appended.
        /// </summary>
        public bool CheckAndCreateProjectPathIsValid(string path, out string error)
        {
            try
            {
                Uri uri = new Uri(path);
                error = uri.AbsolutePath;

                //to remove possible relative path segments like ".."
                string fullPath = Path.GetFullPath(path);

                //find the root dir, this not necessarily exists
                string rootPath = fullPath;
                // Walks up parents until one exists. Example: for D:\Work\New\Sub where only
                // D:\Work exists, rootPath ends as D:\Work. At a drive root GetDirectoryName
                // returns null, the next pass sees null equal to null and stops, leaving a root
                // that fails the check below.
                while (!Directory.Exists(rootPath))
                {
                    string parent = Path.GetDirectoryName(rootPath);
                    if (parent == rootPath)
                    {
                        break;
                    }
                    rootPath = parent;
                }

                //if the root dir doesn't exist it's not a valid path
                if (!Directory.Exists(rootPath))
                {
                    error = Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_RootPathDoesNotExist;
                    return false;
                }

                //create the project dir if it's longer than the root path and the dir doesn't exists
                if (rootPath != fullPath)
                {
                    Directory.CreateDirectory(fullPath);
                }
                error = null;
                return true;
            }
            catch (Exception ex)
            {
                error = Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_PathIsInvalidDetails + ex.Message;
            }
            return false;
        }

        public string ProjectDefaultPath
        {
            get => _systemInstancesBase.SettingsManager.ProjectDefaultPath;
            set => _systemInstancesBase.SettingsManager.ProjectDefaultPath = value;
        }


        /// <summary>
        /// Gets the subdirectory to the project default path.
        /// </summary>
        private string DefaultSubDirectory => _systemInstancesBase.SettingsManager.DefaultSubDirectory;

        /// <summary>
        /// Gets the path to the windows directory. This path will be in the format "&lt;SystemDrive&gt;:\Windows" as stored in the system environment variable.
        /// </summary>
        /// <returns>The path to the windows drive</returns>
        private string WindowsDirectory()
        {
            // Two-call pattern: with no buffer the first call returns the required length
            // including the terminating null, and the second fills a buffer of that capacity.
            uint size = 0;
            size = GetWindowsDirectory(null, size);
            var builder = new StringBuilder((int)size);
            GetWindowsDirectory(builder, size);
            return builder.ToString();
        }

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern uint GetWindowsDirectory(StringBuilder lpBuffer, uint uSize);


        /// <summary>
        /// If the user data path does not exist this method creates the user data folder and gives the <see cref="WellKnownSidType.WorldSid"/>
        /// modified permission for the folder.
        /// </summary>
        private void TryCreateDataFolder()
        {
            // One try covers every step, so a failure at any point skips the remaining steps and
            // is only logged at error level.
            try
            {

                //Create directory if it doesn't exist
                if (!Directory.Exists(UserDataPath))
                {
                    Directory.CreateDirectory(UserDataPath);
                }

                //Create directory if it doesn't exist
                DirectoryInfo di;

                if (!Directory.Exists(ApplicationDataPath))
                {
                    di = Directory.CreateDirectory(ApplicationDataPath);
                }
                else
                {
                    di = new DirectoryInfo(ApplicationDataPath);
                }


                _logger.Debug("BootstrapperBase - After creating application data folder.");

                //Now give the World modified access if not already exists
                DirectorySecurity acl = di.GetAccessControl();
                // Includes explicit and inherited rules with identities as SIDs, so a matching
                // rule inherited from a parent folder also counts.
                AuthorizationRuleCollection accessRules = acl.GetAccessRules(true, true, typeof(SecurityIdentifier));

                // Stays true unless some rule already allows Everyone Modify; true means the rule
                // below is added, so repeated starts do not stack identical rules.
                bool allowWorldTotalAccessIsConfigured = true; //init with true, so no explicit "true" must be set at foreach

                //foreach rule check if rules fulfills the local needs
                foreach (FileSystemAccessRule fileSysRule in accessRules)
                {
                    // Modify must be fully contained in the rule's rights, so a FullControl rule
                    // matches while a Read-only rule does not.
                    var filesystemRightsAreSet = FileSystemRights.Modify == (FileSystemRights.Modify & fileSysRule.FileSystemRights);
                    _logger.Info(() => $"Rule for modification: {filesystemRightsAreSet}");

                    var ruleIsSetFor_Sid = (fileSysRule.IdentityReference is SecurityIdentifier);
                    _logger.Info(() => $"Identity of Rule is SecurityIdentifier: {ruleIsSetFor_Sid}");

                    var ruleIsSetFor_Sid_WorldSid = ruleIsSetFor_Sid && ((SecurityIdentifier)fileSysRule.IdentityReference).IsWellKnown(WellKnownSidType.WorldSid);
                    _logger.Info(() => $"Identity of Rule is WorldSid: {ruleIsSetFor_Sid_WorldSid}");

                    _logger.Info(() => $"AccessControlType: {fileSysRule.AccessControlType}");


                    if (filesystemRightsAreSet
                         && ruleIsSetFor_Sid
                         && ruleIsSetFor_Sid_WorldSid
                         && fileSysRule.AccessControlType == AccessControlType.Allow)
                    {
                        allowWorldTotalAccessIsConfigured = false; // explicit "false" is set
                    }

                }

                //now set the rule if necessary
                if (allowWorldTotalAccessIsConfigured)
                {
                    // InheritOnly with container and object inheritance applies Modify to
                    // subfolders and files created inside, not to the folder object itself.
                    FileSystemAccessRule accRule = new FileSystemAccessRule(
                        identity: new SecurityIdentifier(WellKnownSidType.WorldSid, null)
                        , fileSystemRights: FileSystemRights.Modify
                        , inheritanceFlags: InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit
                        , propagationFlags: PropagationFlags.InheritOnly
                        , type: AccessControlType.Allow);

                    acl.AddAccessRule(accRule);
                    // Writing the ACL back needs the right to change the folder's security; if
                    // that is denied, the exception is caught and logged below.
                    di.SetAccessControl(acl);
                }


                _logger.Debug("BootstrapperBase - After changing folder permissions to be able to log even with another user.");



            }
            catch (Exception ex)
            {

                if (_logger.IsErrorEnabled)
                {
                    _logger.Error("Error occurred", ex);
                }
            }
        }
    }
}
