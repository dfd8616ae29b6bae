/*
 * Wizard step for choosing the devices to update after a scan. Next is enabled only when scanning
 * has stopped and the selection can be downloaded together.
 */
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Wizard.Firmware
{
    public class DeviceScanStep : WizardStep
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceScanStep(IWizardModel parent) : base(parent, "DeviceScanStepView")
        {
            Text = "Please select the device to be updated!";
        }

        /// <summary>
        /// Is enabling the next button
        /// </summary>
        public override bool IsValid
        {
            get
            {
                bool canMultipleDowload = true;
                // One device that refuses multiple download turns the flag off for the whole
                // selection.
                foreach (ScanInformationVar device in Parent.SelectedDevices)
                {
                    if (!device.DeviceTypeAttached.IsMultipleFirmwareDownloadPossible(device))
                    {
                        canMultipleDowload = false;
                        break;
                    }
                }

                // Zero devices is never valid and one device always is, once scanning stops. With
                // three devices, one refusing multiple download makes it invalid. The & on two
                // bools gives the same result as &&.
                return !Parent.Scanning && ((Parent.SelectedDevices.Count == 1) || (Parent.SelectedDevices.Count > 1 & canMultipleDowload));
            }
        }

        /// <summary>
        /// Gets the Next-Step
        /// </summary>
        public override IWizardStep Next
        {
            get
            {
                // As in the interface step, the next step is always one lazily created
                // FirmwareDownloadStep.
                if (nextSteps.Count == 0) nextSteps.Add(new FirmwareDownloadStep(Parent));
                return base.Next;
            }
        }
        public IDeviceWizard Parent
        {
            get { return (IDeviceWizard)base.Parent; }
        }
    }
}
