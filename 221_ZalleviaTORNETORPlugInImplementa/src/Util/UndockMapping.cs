/*
 * Couples boolean docking variables to floating dialogs. When a variable turns true, a new
 * UndockedDialog is created for its control type and shown over the framework form. When it turns
 * false, that dialog is closed, and closing the dialog by hand sets the variable back to false, so
 * the flag follows the window. UndockMappingList builds the fixed set of five mappings, one per
 * docking variable under Status.Docking, and passes enumeration and disposal through to them.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Controls;
using System.Windows.Forms;
using System.Collections;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.Util
{
    public class UndockMapping : IDisposable
    {
        #region Members
        /// <summary>
        /// Holds only the most recently created dialog; each switch to true replaces the reference,
        /// and Close and Dispose act on whatever it holds then.
        /// </summary>
        private UndockedDialog undockedDialog;
        private CMMOBaseTranslationTable translationTable;
        /// <summary>
        /// Used only to reach DrivesGuiManager.FrameworkForm as the owner window when a dialog is
        /// shown.
        /// </summary>
        private readonly CmmoBasePlugIn plugin;
        #endregion Members

        #region Properties
        public BoolVar UndockedVar { get; private set; }

        public Type UndockableControlType { get; private set; }

        private IEditorServiceProvider ServiceProvider { get; set; }

        /// <summary>
        /// Casts the provider's GlobalVariables on every read, so it fails when ServiceProvider is
        /// null; that is why the check at the diagnostic-memory branch tests the provider first.
        /// </summary>
        protected ICMMOBaseVarsT Params { get { return (ICMMOBaseVarsT)ServiceProvider.GlobalVariables; } }

        /// <summary>
        /// Without a provider, builds one private table on first use and returns that same table
        /// afterwards; with a provider, returns the provider's table cast on each call.
        /// </summary>
        protected CMMOBaseTranslationTable Translations
        {
            get
            {
                if (ServiceProvider == null)
                {
                    if (translationTable == null)
                    {
                        translationTable = new CMMOBaseTranslationTable();
                    }
                    return translationTable;
                }
                else
                {
                    return (CMMOBaseTranslationTable)ServiceProvider.TransTable;
                }
            }
        }
        #endregion Properties

        #region C'tor/D'tor
        public UndockMapping(IEditorServiceProvider serviceProvider, CmmoBasePlugIn cmmoBasePlugin, Type undockableControlType, BoolVar undockedVar)
        {
            this.ServiceProvider = serviceProvider;
            this.plugin = cmmoBasePlugin;

            this.UndockableControlType = undockableControlType;
            this.UndockedVar = undockedVar;
            // This subscription is the only path from variable changes to dialog actions;
            // Dispose(true) removes it.
            this.UndockedVar.ValueChanged += UndockedVar_ValueChanged;
        }

        /// <summary>
        /// Dispose(false) does nothing, so the dialog and the event subscription are released only
        /// by an explicit Dispose call.
        /// </summary>
        ~UndockMapping()
        {
            Dispose(false);
        }
        #endregion C'tor/D'tor

        #region Event Handling

        // value of the undocked var has been changed
        private void UndockedVar_ValueChanged(object sender, EventArgs e)
        {
            OnUndockedVarChanged();
        }

        // undocked dialog has been closed
        private void undockedDialog_Closed(object sender, EventArgs e)
        {
            // Only writes when the flag is still true; the write raises ValueChanged again and
            // runs the false branch of OnUndockedVarChanged.
            if (UndockedVar.Value)
            {
                UndockedVar.Value = false;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Execute actions when undocked variable value changes
        /// </summary>
        private void OnUndockedVarChanged()
        {
            if (UndockedVar.Value)
            {
                // show undocked dialog when value of variable changes to true (var true = active)
                if (ServiceProvider != null && UndockedVar == Params.CmmoBase.Plugin.Status.Docking.DiagnosticMemory)
                {
                    undockedDialog = GetDiagnosticMemoryDialog();
                }
                else
                {
                    undockedDialog = new UndockedDialog(UndockableControlType);
                }

                undockedDialog.ServiceProvider = this.ServiceProvider;
                // Subscribing here makes a user-closed window reset the variable. For example, the
                // user closes the Digital Inputs window, and DigitalInputs becomes false.
                undockedDialog.Closed += undockedDialog_Closed;
                // Shown modeless and owned by the framework form, so this call returns at once and
                // the variable keeps controlling the dialog.
                undockedDialog.Show((IWin32Window)plugin.DrivesGuiManager.FrameworkForm);
            }
            else
            {
                // close undocked dialog when value of variable changes to false (var false = inactive)
                if (undockedDialog != null)
                {
                    undockedDialog.Close();
                }
            }
        }


        private UndockedDialog GetDiagnosticMemoryDialog()
        {
            DiagnosticMemoryUserControl diagMemControl = new DiagnosticMemoryUserControl();
            diagMemControl.ServiceProvider = this.ServiceProvider;

            // Writes the field directly as well as returning the dialog; the caller assigns the
            // same instance again.
            undockedDialog = new UndockedDialog(UndockableControlType, diagMemControl);

            undockedDialog.FormBorderStyle = FormBorderStyle.SizableToolWindow;

            // Working area of the screen that holds the dialog, excluding taskbars; width, height,
            // left and top together make the dialog fill that area.
            int maximumDiagMemWidth = Screen.GetWorkingArea(undockedDialog).Width;
            int maximumDiagMemHeight = Screen.GetWorkingArea(undockedDialog).Height;
            int maximumDiagMemLeft = Screen.GetWorkingArea(undockedDialog).Left;
            int maximumDiagMemTop = Screen.GetWorkingArea(undockedDialog).Top;

            undockedDialog.Size = new System.Drawing.Size(maximumDiagMemWidth, maximumDiagMemHeight);
            undockedDialog.Left = maximumDiagMemLeft;
            undockedDialog.Top = maximumDiagMemTop;
            // Manual placement keeps the Left and Top set above instead of letting the form choose
            // its own start position.
            undockedDialog.StartPosition = FormStartPosition.Manual;

            return undockedDialog;
        }
        #endregion Private Methods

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
                if (undockedDialog != null)
                {
                    undockedDialog.Dispose();
                }

                // Clearing UndockedVar after unsubscribing means a second Dispose call skips this
                // block.
                if (UndockedVar != null)
                {
                    UndockedVar.ValueChanged -= UndockedVar_ValueChanged;
                    UndockedVar = null;
                }
            }
        }
        #endregion
    }

    public class UndockMappingList : IEnumerable<UndockMapping>, IDisposable
    {
        #region Members
        private readonly List<UndockMapping> mappings; 
        private readonly CmmoBasePlugIn plugin;
        #endregion

        #region Properties
        private IEditorServiceProvider ServiceProvider { get; set; }
        private ICMMOBaseVarsT Params { get { return (ICMMOBaseVarsT)ServiceProvider.GlobalVariables; } } 
        #endregion

        #region C'tor/D'tor

        /// <summary>
        /// Needs a non-null provider, because Params dereferences it immediately to fetch each
        /// docking variable.
        /// </summary>
        public UndockMappingList(IEditorServiceProvider serviceProvider, CmmoBasePlugIn cmmoBasePlugin)
        {
            this.ServiceProvider = serviceProvider;
            this.plugin = cmmoBasePlugin;

            mappings = new List<UndockMapping>();
            // The order added here is the enumeration order; each mapping pairs one control type
            // with its own docking variable.
            mappings.Add(new UndockMapping(ServiceProvider, plugin, typeof(DynamicDataUserControl), this.Params.CmmoBase.Plugin.Status.Docking.DynamicData));
            mappings.Add(new UndockMapping(ServiceProvider, plugin, typeof(DigitalInputsUserControl), this.Params.CmmoBase.Plugin.Status.Docking.DigitalInputs));
            mappings.Add(new UndockMapping(ServiceProvider, plugin, typeof(DigitalOutputsUserControl), this.Params.CmmoBase.Plugin.Status.Docking.DigitalOutputs));
            mappings.Add(new UndockMapping(ServiceProvider, plugin, typeof(CmmoBaseTestModeUserControl), this.Params.CmmoBase.Plugin.Status.Docking.TestMode));
            mappings.Add(new UndockMapping(ServiceProvider, plugin, typeof(DiagnosticMemoryUserControl), this.Params.CmmoBase.Plugin.Status.Docking.DiagnosticMemory));
        }

        ~UndockMappingList()
        {
            Dispose(false);
        }
        #endregion
        #region IEnumerable<UndockMapping> Members

        public IEnumerator<UndockMapping> GetEnumerator()
        {
            return this.mappings.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.mappings.GetEnumerator();
        }

        #endregion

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
                // Disposes every mapping but keeps them in the list, so enumerating afterwards
                // yields disposed mappings whose UndockedVar is null.
                foreach (UndockMapping mapping in mappings)
                {
                    mapping.Dispose();
                }
            }
        }
        #endregion
    }
}
