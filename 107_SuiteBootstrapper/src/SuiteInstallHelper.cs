/*
 * Tightens the base install-folder check so that an existing folder passes only when it is empty,
 * and supplies English or German messages for the two extra states it adds. The extra states are
 * plain integers cast to PathState. CheckInstallEnabled stores any I/O exception text in a field,
 * and GetMessageByWrongPathStates appends that text later, so the check must run before the
 * message is built.
 */
using Zallevia.Installer.Helper;
using Zallevia.Installer.Model;
using System.IO;
using System.Threading;
using System.Windows;

namespace SuiteBootstrapper
{
    public class SuiteInstallHelper : InstallHelper
    {
        /// <summary>
        /// Returned when the folder already exists and has entries. It is public, unlike the other
        /// state.
        /// </summary>
        public const int SuitePathState_PathExists = 100;

        /// <summary>
        /// Custom state for a folder that could not be listed, deleted or recreated.
        /// </summary>
        private const int SuitePathState_PathNotUsable = 101;

        private string _pathErrorMessage;

        public SuiteInstallHelper(BootstrapperApplicationModel model, ResourceDictionary resourceDictionary) : base(model, resourceDictionary)
        {
            
        }

        public override PathState CheckInstallEnabled()
        {
            PathState pathState = base.CheckInstallEnabled();

            // Only the base result "does not exist" is looked at again, and only when the folder
            // is really on disk. Every other base result is returned unchanged.
            if (pathState == PathState.PathDoesNotExists && Directory.Exists(Model.InstallDirectory))
            {
                try
                {
                    if (Directory.GetFileSystemEntries(Model.InstallDirectory).Length == 0)
                    {
                        // An empty folder is deleted and created again, then the base result is
                        // returned. If either call throws, the folder is reported as not usable.
                        Directory.Delete(Model.InstallDirectory);
                        Directory.CreateDirectory(Model.InstallDirectory);
                        return pathState;
                    }
                }
                catch (System.Exception ex)
                {
                    // The text stays in the field until a later failure overwrites it.
                    _pathErrorMessage = ex.Message;
                    return (PathState)SuitePathState_PathNotUsable;
                }
                // Reached when the folder has entries; the folder is reported as already existing
                // rather than as usable.
                return (PathState)SuitePathState_PathExists;
            }
            return pathState;
        }

        public override string GetMessageByWrongPathStates(PathState pathState)
        {
            if (pathState == (PathState)SuitePathState_PathExists || pathState == (PathState)SuitePathState_PathNotUsable)
            {
                // Stays "en" if reading the UI culture throws. Any language other than "de" gets
                // English.
                string iSOLanguageName = "en";
                try
                {
                    iSOLanguageName = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
                }
                catch (System.Exception)
                { }
                if (pathState == (PathState)SuitePathState_PathNotUsable)
                {
                    if (iSOLanguageName == "de")
                    {
                        return "Der angegebene Ordner kann nicht verwendet werden: " + _pathErrorMessage;
                    }
                    return "The specified folder cannot be used: " + _pathErrorMessage;
                }
                if (iSOLanguageName == "de")
                {
                    return "Der angegebene Ordner ist nicht leer. Bitte wählen Sie einen anderen Ordner.";
                }
                return "The specified folder is not empty. Please select a different folder.";
            }
            // All other states keep the base class's messages.
            return base.GetMessageByWrongPathStates(pathState);
        }
    }
}
