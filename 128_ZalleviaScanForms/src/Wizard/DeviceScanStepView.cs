/*
 * Runs the device scan step of a wizard. It binds a scan control to the parent wizard's shared
 * scan container, starts scans for the device types chosen earlier, and writes the user's device
 * selection back to the parent wizard model. OnLoad connects the control once. Activated runs each
 * time the step is shown and may start a new scan. Selection changes pass through
 * UpdateParentModel, so the wizard model follows the control's current choice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Forms.Wizard
{
    using IWizardStep = Zallevia.Scan.Interfaces.IWizardStep;
    using IDeviceWizard = Zallevia.Scan.Wizard.IDeviceWizard;
    using System.Collections.ObjectModel;

    public class DeviceScanStepView : WizardStepView
    {
        /// <summary>
        /// Leaves the child controls uncreated because InitializeComponent is not called here; only
        /// the model constructor builds the scan control.
        /// </summary>
        protected DeviceScanStepView()
        {
        }

        public DeviceScanStepView(IWizardStep model)
            : base(model)
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Attaches the scan control to the wizard's shared container and turns its views on
            // before the base load runs.
            IDeviceWizard deviceWizard = ParentModel;
            ScanHandlerContainer sc = deviceWizard.ScanContainer;
            scanUserControl.ScanHandlerContainer = sc;
            scanUserControl.ShowFavorites = false;
            sc.EnableViews = true;
            base.OnLoad(e);
        }
        
        public override void Activated()
        {
            base.Activated();
            // Rescans only when a selected device type is missing from the types last scanned for,
            // or when no scan has run yet. For example, after a scan for A and B, a later
            // selection of only A reuses the earlier results.
            bool refresh = false;
            IList<IDeviceType> deviceTypes = ParentModel.SelectedDeviceTypes;
            Debug.Assert(deviceTypes != null && deviceTypes.Count >= 1);

            if (scanUserControl.DeviceTypesToScanFor != null)
            {
                foreach (IDeviceType deviceType in deviceTypes)
                {
                    if (scanUserControl.DeviceTypesToScanFor.Contains(deviceType) == false)
                    {
                        refresh = true;
                        break;
                    }
                }
            }
            else
                refresh = true;

            if (refresh)
            {
                scanUserControl.ClearDevices();
                scanUserControl.AddDevices(deviceTypes);
                scanUserControl.DeviceTypesToScanFor = deviceTypes;
                // Clears the wizard's device selection before the new scan starts, so devices from
                // an earlier scan are not carried forward.
                ParentModel.SelectedDevices = new ReadOnlyCollection<ScanInformationVar>(new List<ScanInformationVar>());
                ParentModel.ScanContainer.Scan(deviceTypes);
            }
            // The interface type comes from the first selected device type's first firmware
            // download interface type, so that list must hold at least one entry.
            ParentModel.SelectedInterfaceType = deviceTypes[0].FirmwareDownloadInterfaceTypes[0];
            // this is needed to reset the interface to show the correct devices after the wizard finishes and is opened again
            ParentModel.SelectedInterface = null;

            UpdateParentModel();
        }
        
        private IDeviceWizard ParentModel => (IDeviceWizard)((IWizardStep)Model).Parent;

        protected override IEnumerable<Zallevia.EditorSDK.Translation.TranslationItem> GetTranslationItems()
        {
            List<TranslationItem> items = new List<TranslationItem>(base.GetTranslationItems());
            items.Add(new TranslationItem(new[] { "Please select the device to be updated!", "Bitte wählen Sie ein Gerät" }, "Please select the device to be updated!"));
            return items;
        }

        public override void Refresh()
        {
            // Calls from other threads are posted back to the UI thread. The view is disabled
            // while the wizard reports a scan in progress.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Refresh));
            }
            else
            {
                Enabled = !ParentModel.Scanning;
                base.Refresh();
            }
        }
        
        private void scanUserControl_SelectionChanged(object sender, EventArgs e)
        {
            UpdateParentModel();
        }

        private void UpdateParentModel()
        {
            // Stores a read-only copy of the control's current selection in the wizard model; this
            // runs after every activation and on every selection change.
            ParentModel.SelectedDevices =
                new List<ScanInformationVar>(scanUserControl.GetSelectedDevices()).AsReadOnly();
        }

        #region Win-Generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.scanUserControl = new ScanUserControl();
            this.SuspendLayout();
            // 
            // scanUserControl
            // 
            this.scanUserControl.Command = null;
            this.scanUserControl.DevicePropertiesWidth = 224;
            this.scanUserControl.DeviceTypesToScanFor = null;
            this.scanUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scanUserControl.EnableDevicesToScanForSelection = false;
            this.scanUserControl.LinkedVar = null;
            this.scanUserControl.Location = new System.Drawing.Point(0, 0);
            this.scanUserControl.MinProgressValue = 0;
            this.scanUserControl.MultiselectionEnable = true;
            this.scanUserControl.Name = "scanUserControl";
            this.scanUserControl.ScanHandlerContainer = null;
            this.scanUserControl.ShowToolTips = true;
            this.scanUserControl.Size = new System.Drawing.Size(548, 322);
            this.scanUserControl.TabIndex = 0;
            this.scanUserControl.ViewDeviceProperties = true;
            this.scanUserControl.SelectionChanged += new System.EventHandler(this.scanUserControl_SelectionChanged);
            // 
            // DeviceScanStepView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scanUserControl);
            this.Name = "DeviceScanStepView";
            this.Size = new System.Drawing.Size(548, 322);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private ScanUserControl scanUserControl;
        #endregion // Win-Generated Code

    }
}
