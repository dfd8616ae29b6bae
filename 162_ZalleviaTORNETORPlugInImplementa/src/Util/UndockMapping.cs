/*
 * Opens and closes a floating dialog in step with a boolean docking variable. The constructor
 * subscribes to the variable's ValueChanged; a true value builds an UndockedDialog for the stored
 * control type and shows it owned by the plug-in's framework form, and a false value closes it.
 * Closing the window itself sets the variable back to false, so the variable and the window stay
 * paired. Dispose must run to detach the handler and release the dialog.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.Util
{
    public class UndockMapping : IDisposable
    {
        private readonly CmmoBasePlugIn _plugin;
        private UndockedDialog _undockedDialog;
        /// <summary>
        /// Used only when there is no service provider; it is created on the first read of
        /// Translations.
        /// </summary>
        private CMMOBaseTranslationTable _translationTable;

        public UndockMapping(IEditorServiceProvider serviceProvider, CmmoBasePlugIn cmmoBasePlugin, Type undockableControlType, BoolVar undockedVar)
        {
            ServiceProvider = serviceProvider;
            _plugin = cmmoBasePlugin;
            UndockableControlType = undockableControlType;
            UndockedVar = undockedVar;
            UndockedVar.ValueChanged += UndockedVar_ValueChanged;
        }

        public BoolVar UndockedVar { get; private set; }

        public Type UndockableControlType { get; }

        protected ICMMOBaseVarsT Params
        {
            // Reads the provider's global variables, so it must not be used while ServiceProvider
            // is null.
            get { return (ICMMOBaseVarsT)ServiceProvider.GlobalVariables; }
        }

        protected CMMOBaseTranslationTable Translations
        {
            get
            {
                // Without a provider, one local table is created lazily and reused on later reads;
                // otherwise the provider's table is returned each time.
                if (ServiceProvider == null)
                {
                    if (_translationTable == null)
                    {
                        _translationTable = new CMMOBaseTranslationTable();
                    }

                    return _translationTable;
                }

                return (CMMOBaseTranslationTable)ServiceProvider.TransTable;
            }
        }

        private IEditorServiceProvider ServiceProvider { get; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _undockedDialog?.Dispose();
                if (UndockedVar != null)
                {
                    // Detaching the handler stops the variable from reaching this object after
                    // disposal, and clearing the property makes a second Dispose skip this step.
                    UndockedVar.ValueChanged -= UndockedVar_ValueChanged;
                    UndockedVar = null;
                }
            }
        }

        private void UndockedVar_ValueChanged(object sender, EventArgs e)
        {
            OnUndockedVarChanged();
        }

        private void UndockedDialog_Closed(object sender, EventArgs e)
        {
            // Resetting only while the value is still true avoids writing the variable again when
            // the window closed because the variable had already turned false.
            if (UndockedVar.Value)
            {
                UndockedVar.Value = false;
            }
        }

        private void OnUndockedVarChanged()
        {
            if (UndockedVar.Value)
            {
                // The null check comes first so that Params, which dereferences the provider, is
                // never read without one; the match is by reference to the diagnostic memory
                // docking variable.
                if (ServiceProvider != null && UndockedVar == Params.CmmoBase.Plugin.Status.Docking.DiagnosticMemory)
                {
                    _undockedDialog = GetDiagnosticMemoryDialog();
                }
                else
                {
                    _undockedDialog = new UndockedDialog(UndockableControlType);
                }

                _undockedDialog.ServiceProvider = ServiceProvider;
                // Subscribing to Closed lets a user closing the window clear the variable.
                _undockedDialog.Closed += UndockedDialog_Closed;
                _undockedDialog.Show(_plugin.DrivesGuiManager.FrameworkForm);
            }
            else
            {
                // The null-conditional covers a false value arriving before any dialog was shown.
                _undockedDialog?.Close();
            }
        }

        private UndockedDialog GetDiagnosticMemoryDialog()
        {
            var control = new DiagnosticMemoryUserControl { ServiceProvider = ServiceProvider };
            _undockedDialog = new UndockedDialog(UndockableControlType, control) { FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow };

            // The working area leaves out taskbars: a 1920x1080 screen with a 40-pixel bottom
            // taskbar gives 1920x1040 at left 0, top 0, and the dialog takes exactly that.
            int screenWidth = System.Windows.Forms.Screen.GetWorkingArea(_undockedDialog).Width;
            int screenHeight = System.Windows.Forms.Screen.GetWorkingArea(_undockedDialog).Height;
            int screenLeft = System.Windows.Forms.Screen.GetWorkingArea(_undockedDialog).Left;
            int screenTop = System.Windows.Forms.Screen.GetWorkingArea(_undockedDialog).Top;

            _undockedDialog.Size = new System.Drawing.Size(screenWidth, screenHeight);
            _undockedDialog.Left = screenLeft;
            _undockedDialog.Top = screenTop;
            // A manual start position makes Show keep the Left and Top set above.
            _undockedDialog.StartPosition = System.Windows.Forms.FormStartPosition.Manual;

            return _undockedDialog;
        }
    }
}
