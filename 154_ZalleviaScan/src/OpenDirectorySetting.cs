using System;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan
{
    /// <summary>
    /// A directory setting: the options page lets the user pick the directory with a folder dialog
    /// showing DialogDescription, starting at RootFolder.
    /// </summary>
    public class OpenDirectorySetting : Setting
    {
        public OpenDirectorySetting(string key, Type type, string category, string subCategory, string description, bool persist,
            IEditorServiceProvider serviceProvider, string dialogDescription, bool showNewFolderButton, Environment.SpecialFolder rootFolder)
            : base(key, type, category, subCategory, description, persist)
        {
            ServiceProvider = serviceProvider;
            DialogDescription = dialogDescription;
            ShowNewFolderButton = showNewFolderButton;
            RootFolder = rootFolder;
        }

        public IEditorServiceProvider ServiceProvider { get; private set; }

        public string DialogDescription { get; private set; }

        public bool ShowNewFolderButton { get; private set; }

        public Environment.SpecialFolder RootFolder { get; private set; }

        /// <summary>
        /// Shows the folder dialog and takes the chosen directory as the new value; false when cancelled.
        /// </summary>
        public bool ChooseDirectory(IWin32Window owner)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.Description = ServiceProvider != null && ServiceProvider.TransTable != null
                    ? ServiceProvider.TransTable.Translate(DialogDescription)
                    : DialogDescription;
                dialog.ShowNewFolderButton = ShowNewFolderButton;
                dialog.RootFolder = RootFolder;
                dialog.SelectedPath = GetStringValue();
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                    return false;
                SetValue(dialog.SelectedPath);
                return true;
            }
        }
    }
}
