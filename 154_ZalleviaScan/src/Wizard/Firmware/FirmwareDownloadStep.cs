/*
 * Final wizard step that starts the firmware update. Next is enabled for exactly one selected
 * device or, failing that, exactly one selected device type.
 */
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Wizard.Firmware
{
    public class FirmwareDownloadStep : WizardStep 
    {
        // Constructor
        public FirmwareDownloadStep(IWizardModel parent)
            : base(parent, "FirmwareDownloadStepView")
        {
            Text = "Firmware Download";

            // this is the last step
            IsLastStep = true;
        }

        /// <summary>
        /// Is enabling the next button, start the update
        /// </summary>
        public override bool IsValid
        {
            get
            {
                // && binds tighter than ||, so two selected devices with a single selected type is
                // still valid through the second test.
                return (Parent.SelectedDevices != null && Parent.SelectedDevices.Count == 1) ||
                       Parent.SelectedDeviceTypes != null && Parent.SelectedDeviceTypes.Count == 1;
            }
        }

        public IDeviceWizard Parent
        {
            get { return (IDeviceWizard)base.Parent; }
        }
    }
}
