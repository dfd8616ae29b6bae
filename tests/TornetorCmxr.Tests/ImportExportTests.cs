using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;

namespace TornetorCmxr.Tests
{
    public class ImportExportTests
    {
        /// <summary>Goes through the wizard with Next, ticking every element offered, until it closes.</summary>
        private static bool NextToTheEnd(Form form)
        {
            var wizard = form as ImportExportWizard;
            if (wizard == null) return false;
            for (int step = 0; step < 8 && !wizard.IsDisposed && wizard.DialogResult == DialogResult.None; step++)
            {
                foreach (TreeView tree in All(wizard.ActivePage).OfType<TreeView>())
                    foreach (TreeNode node in tree.Nodes) node.Checked = true;
                // the last pages (done, or the error) offer Finish only
                bool last = wizard.ActivePage is FinishedPage || wizard.ActivePage is ErrorPage;
                wizard.PressButton(last ? WizardButtons.Finish : WizardButtons.Next);
            }
            return true;
        }

        /// <summary>Whether the folder holds the file under its own name (the copy keeps the case of program names).</summary>
        private static bool HasFile(string folder, string name)
        {
            return Directory.Exists(folder) && Directory.GetFiles(folder).Any(f => string.Equals(Path.GetFileName(f), name, StringComparison.Ordinal));
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control below in All(child)) yield return below;
            }
        }

        /// <summary>
        /// The wizard exports a project of the device folder to another folder; after the project is removed, the wizard
        /// imports it from there again.
        /// </summary>
        [Fact]
        public void ExportAProject_ThenImportItBack()
        {
            using (var device = new CmxrDevice())
            {
                string external = Path.Combine(Path.GetDirectoryName(device.DevicePath), "exchange");
                Directory.CreateDirectory(external);
                IEditorServiceProvider sp = device.Plugin.DataManager;
                sp.SendCommand("AddProject", new CommandEventArgs(new CmxrGuiManager.AddProjectParameters("Demo", "a demo", false)));
                sp.SendCommand("AddProgram", new CommandEventArgs(new CmxrGuiManager.AddProgramParameters("Demo", "Main", "counts")));
                device.Params.Directories.ImportExport.Value = external;

                var dialogs = CmxrDevice.AnswerDialogs(() => ImportExportWizard.ShowDialog(device.Window, sp, new ExportProjectConfiguration("Demo", TranslationAccess.GetTranslations(sp))), NextToTheEnd);
                Assert.True(HasFile(Path.Combine(external, "Demo.tt"), "Main.tip"), string.Join(", ", dialogs));

                sp.SendCommand("RemoveProject", new CommandEventArgs(new CmxrGuiManager.ManageProjectParameters("Demo")));
                Assert.False(Directory.Exists(Path.Combine(device.ProjectsDirectory, "Demo.tt")));
                dialogs = CmxrDevice.AnswerDialogs(() => ImportExportWizard.ShowDialog(device.Window, sp, new ImportProjectsConfiguration(TranslationAccess.GetTranslations(sp))), NextToTheEnd);
                Assert.True(HasFile(Path.Combine(device.ProjectsDirectory, "Demo.tt"), "Main.tip"), string.Join(", ", dialogs));
                Assert.Contains(ProjectManager.ListAllProjects(sp), p => p.Name == "Demo");
            }
        }
    }
}
