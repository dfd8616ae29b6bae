/*
 * Shows and hides an undocked window in step with a BoolVar. Setting the variable true creates and
 * shows an UndockedDialog for the given control type, and setting it false closes that dialog.
 * Closing the window by hand sets the variable back to false. The diagnostic memory docking flag
 * gets a dialog built around a DiagnosticMemoryUserControl and sized to the screen's working area.
 * Dispose detaches from the variable and disposes the last dialog created.
 */
using System;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.EditorSDK.Forms;
using System.Drawing;
using Zallevia.EditorSDK;
using DiagnosticMemoryUserControl = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.DiagnosticMemoryUserControl;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm.Util
{
    public class UndockMapping : IDisposable
    {
        /// <summary>
        /// Holds the most recently created dialog; each true value replaces it, and closing does
        /// not clear it, so Dispose still finds it.
        /// </summary>
        private UndockedDialog undockedDialog = null;
        CMMOBaseTranslationTable translationTable;

        public BoolVar UndockedVar { get; private set; }
        public Type UndockableControlType { get; private set; }

        private IEditorServiceProvider ServiceProvider { get; set; }

        protected ICMMOBaseVarsT Params { get { return (ICMMOBaseVarsT)this.ServiceProvider.GlobalVariables; } }
        /// <summary>
        /// Without a service provider, a single local table is created on first use and reused;
        /// with one, its TransTable is cast, which throws if it is of another type.
        /// </summary>
        protected CMMOBaseTranslationTable Translations { get { if (this.ServiceProvider == null) { if (this.translationTable == null) this.translationTable = new CMMOBaseTranslationTable(); return this.translationTable; } else return (CMMOBaseTranslationTable)this.ServiceProvider.TransTable; } }

        public UndockMapping(IEditorServiceProvider serviceProvider, Type undockableControlType, BoolVar undockedVar)
        {
            this.ServiceProvider = serviceProvider;
            this.UndockableControlType = undockableControlType;
            this.UndockedVar = undockedVar;

            // This subscription keeps the mapping alive as long as the variable is alive. Dispose
            // removes it.
            this.UndockedVar.ValueChanged += new EventHandler(UndockedVar_ValueChanged);
        }

        ~UndockMapping()
        {
            // Dispose(false) releases nothing; only the disposing path touches the variable and
            // the dialog.
            Dispose(false);
        }

        private void UndockedVar_ValueChanged(object sender, EventArgs e)
        {
            OnUndockedVarChanged();
        }

        void undockedDialog_Closed(object sender, EventArgs e)
        {
            // Only a true value is reset, so a close caused by the false branch assigns nothing
            // again; a user closing the window sets false, which, when ValueChanged is raised,
            // runs the false branch.
            if (this.UndockedVar.Value)
            {
                UndockedVar.Value = false;
            }
        }

        private void OnUndockedVarChanged()
        {

            if (UndockedVar.Value)
            {
                // ServiceProvider is tested first because Params dereferences it, and && stops
                // before that access when it is null.
                if(ServiceProvider != null && UndockedVar == Params.CmmoBase.Plugin.Status.Docking.DiagnosticMemory)
                {
                    undockedDialog = GetDiagnosticMemoryDialog();

                }
                else
                {
                    undockedDialog = new UndockedDialog(UndockableControlType);
                }

                undockedDialog.ServiceProvider = ServiceProvider;
                undockedDialog.Closed += new EventHandler(undockedDialog_Closed);
                undockedDialog.Show();
            }
            else
            {
                if (undockedDialog != null)
                {
                    undockedDialog.Close();
                }
            }
        }

        private UndockedDialog GetDiagnosticMemoryDialog()
        {
            DiagnosticMemoryUserControl diagnosticMemoryUserControl = new DiagnosticMemoryUserControl();
            diagnosticMemoryUserControl.ServiceProvider = ServiceProvider;

            //Applying size and position to maximize the size of the undocked dialog
            undockedDialog = new UndockedDialog(UndockableControlType, diagnosticMemoryUserControl);
            undockedDialog.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;

            // GetWorkingArea uses the screen the form is on, and StartPosition Manual makes Show
            // keep the Left and Top set here instead of placing the form itself.
            int width = System.Windows.Forms.Screen.GetWorkingArea(undockedDialog).Width;
            int height = System.Windows.Forms.Screen.GetWorkingArea(undockedDialog).Height;
            int left = System.Windows.Forms.Screen.GetWorkingArea(undockedDialog).Left;
            int top = System.Windows.Forms.Screen.GetWorkingArea(undockedDialog).Top;
            undockedDialog.Size = new Size(width, height);
            undockedDialog.Left = left;
            undockedDialog.Top = top;
            undockedDialog.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            return undockedDialog;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate with the same target and method compares equal, so this removes
                // the handler added in the constructor.
                this.UndockedVar.ValueChanged -= new EventHandler(UndockedVar_ValueChanged);
                if (undockedDialog != null)
                    this.undockedDialog.Dispose();
            }
        }

        #endregion
    }
}
