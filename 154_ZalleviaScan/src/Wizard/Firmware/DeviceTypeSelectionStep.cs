/*
 * First wizard step, where the user picks a device type name. Its Next chooses between a device
 * scan and a manual interface choice, depending on whether the scan handlers can find any selected
 * type.
 */
using System.Collections.Generic;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Wizard.Firmware
{
    public class DeviceTypeSelectionStep : WizardStep
    {
        /// <summary>
        /// Loaded on the first valid read of Next and reused for every later read.
        /// </summary>
        private List<IDeviceType> scanableDevices;

        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceTypeSelectionStep(IWizardModel parent)
            : base(parent, "DeviceTypeSelectionStepView")
        {
            Text = "Please select the device type";
        }


        /// <summary>
        /// Gets the Next-Step
        /// </summary>
        public override IWizardStep Next
        {
            get
            {
                // Returns null while no device type group is selected.
                if (IsValid)
                {
                    // Index 0 is the scan step and index 1 the interface step; both are built
                    // once.
                    if (nextSteps.Count == 0)
                    {
                        nextSteps.Add(new DeviceScanStep(Parent));
                        nextSteps.Add(new CommunicationInterfaceStep(Parent));
                    }

                    if (scanableDevices == null)
                        scanableDevices = Parent.ScanContainer.GetScanableDevices();
                    // One scannable type in the selection is enough to go to the device scan;
                    // otherwise the user picks an interface.
                    foreach (var deviceType in SelectedDeviceTypes)
                    {
                        if (scanableDevices.Contains(deviceType)) return nextSteps[0];
                    }

                    return nextSteps[1];
                }
                return null;
            }
        }

        /// <summary>
        /// Is enabling the next button
        /// </summary>
        public override bool IsValid
        {
            // DownloadWizard.SetSelectedDeviceType sets this to null for an unknown name, which
            // keeps Next disabled.
            get { return SelectedDeviceTypes != null; }
        }

        /// <summary>
        /// Devicetype list, containing the one device run by the actual firmware
        /// </summary>
        private IList<IDeviceType> SelectedDeviceTypes
        {
            get{ return Parent.SelectedDeviceTypes;}
        }

        public IDeviceWizard Parent
        {
            get { return (IDeviceWizard)base.Parent; }
        }
    }
}
