/*
 * Links one boolean docking flag to a floating dialog. Setting the flag true builds and shows an
 * UndockedDialog, setting it false closes that dialog, and closing the dialog by hand sets the
 * flag back to false. The constructor subscribes to the flag's ValueChanged event, and Dispose
 * unsubscribes and disposes the current dialog, so a mapping keeps reacting to its flag until it
 * is disposed. The diagnostic memory flag gets a resizable tool window that fills the screen's
 * working area; every other flag gets a dialog built from the stored control type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.Util
{
    public class UndockMapping
    {
        private UndockedDialog _undockedDialog;

        private CMMOBaseTranslationTable _translationTable;

        /// <summary>
        /// Initializes a new instance of the <see cref="UndockMapping"/> class.
        /// </summary>
        public UndockMapping(IEditorServiceProvider serviceProvider, Type undockableControlType, BoolVar undockedVar)
        {
            ServiceProvider = serviceProvider;
            UndockableControlType = undockableControlType;
            UndockedVar = undockedVar;
            UndockedVar.ValueChanged += UndockedVar_ValueChanged;
        }

        public BoolVar UndockedVar { get; private set; }

        public Type UndockableControlType { get; }

        /// <summary>
        /// Casts the provider's GlobalVariables on each read, so it needs a non-null
        /// ServiceProvider.
        /// </summary>
        protected ICMMOBaseVarsT Params
        {
            get { return (ICMMOBaseVarsT)ServiceProvider.GlobalVariables; }
        }

        /// <summary>
        /// With no provider, a local table is created on first use and cached; with a provider, the
        /// provider's TransTable is cast and returned on each read.
        /// </summary>
        protected CMMOBaseTranslationTable Translations
        {
            get
            {
                if (ServiceProvider == null)
                {
                    if (_translationTable == null)
                    {
                        _translationTable = new CMMOBaseTranslationTable();
                    }
                    return _translationTable;
                }
                else
                {
                    return (CMMOBaseTranslationTable)ServiceProvider.TransTable;
                }
            }
        }

        private IEditorServiceProvider ServiceProvider { get; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// UndockedVar is set to null after unsubscribing, so a second call skips the unsubscribe
        /// step.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _undockedDialog?.Dispose();

                if (UndockedVar != null)
                {
                    UndockedVar.ValueChanged -= UndockedVar_ValueChanged;
                    UndockedVar = null;
                }
            }
        }

        private void UndockedVar_ValueChanged(object sender, EventArgs e)
        {
            OnUndockedVarChanged();
        }

        /// <summary>
        /// The check stops a second write when the close was itself caused by the flag turning
        /// false; only a close by the user flips the flag here.
        /// </summary>
        private void UndockedDialog_Closed(object sender, EventArgs e)
        {
            if (UndockedVar.Value)
            {
                UndockedVar.Value = false;
            }
        }

        private void OnUndockedVarChanged()
        {
            // Each change to true builds a new dialog and replaces the field, so only the latest
            // dialog is closed or disposed later.
            if (UndockedVar.Value)
            {
                // Only the diagnostic memory variable gets the full-screen dialog, and only with a
                // provider; every other case gets a default dialog built from UndockableControlType.
                if (ServiceProvider != null && UndockedVar == Params.CmmoBase.Plugin.Status.Docking.DiagnosticMemory)
                {
                    _undockedDialog = GetDiagnosticMemoryDialog();
                }
                else
                {
                    _undockedDialog = new UndockedDialog(UndockableControlType);
                }
                _undockedDialog.ServiceProvider = ServiceProvider;
                // Without this subscription, closing the window by hand would leave the flag true.
                _undockedDialog.Closed += UndockedDialog_Closed;
                _undockedDialog.Show();
            }
            else
            {
                _undockedDialog?.Close();
            }
        }

        /// <summary>
        /// Also stores the dialog in _undockedDialog, so the caller's assignment writes the same
        /// instance again.
        /// </summary>
        private UndockedDialog GetDiagnosticMemoryDialog()
        {
            DiagnosticMemoryUserControl diagnosticMemoryUserControl = new DiagnosticMemoryUserControl();
            diagnosticMemoryUserControl.ServiceProvider = ServiceProvider;

            _undockedDialog = new UndockedDialog(UndockableControlType, diagnosticMemoryUserControl);
            _undockedDialog.FormBorderStyle = FormBorderStyle.SizableToolWindow;

            // Working area of the screen that holds the dialog, without the taskbar; for example,
            // an area of 1920x1040 at (0,0) gives a dialog of that size placed at the top-left
            // corner.
            Rectangle workingArea = Screen.GetWorkingArea(_undockedDialog);

            int width = workingArea.Width;
            int height = workingArea.Height;

            int left = workingArea.Left;
            int top = workingArea.Top;

            _undockedDialog.Size = new Size(width, height);
            _undockedDialog.Left = left;
            _undockedDialog.Top = top;

            // Manual start position keeps the Left and Top set above; otherwise Show would place
            // the form itself.
            _undockedDialog.StartPosition = FormStartPosition.Manual;

            return _undockedDialog;
        }
    }
}
