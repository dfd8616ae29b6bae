/*
 * Wizard step where the user chooses a communication interface. It always leads to
 * FirmwareDownloadStep and enables Next only for a consistent interface choice.
 */
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Wizard.Firmware;
using System;

namespace Zallevia.Scan.Wizard.Firmware
{
    public class CommunicationInterfaceStep : WizardStep
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent"></param>
        public CommunicationInterfaceStep(IWizardModel parent) : base(parent, "CommunicationInterfaceStepView")
        {
            Text = "Please select the communication interface";
        }

        /// <summary>
        /// Gets the Next-Step
        /// </summary>
        public override IWizardStep Next
        {
            get
            {
                // The FirmwareDownloadStep is created on the first read and reused on later reads.
                if (nextSteps.Count == 0) nextSteps.Add(new FirmwareDownloadStep(Parent));
                return base.Next;
            }
        }

        /// <summary>
        /// Is enabling the next button
        /// </summary>
        public override bool IsValid
        {
            get
            {
                // Valid with no concrete interface when the selected type is a network type, or
                // with a concrete interface whose Type equals the selected type. Anything else,
                // including nothing selected, is invalid.
                if (Parent.SelectedInterface == null && Parent.SelectedInterfaceType != null 
                    && Parent.SelectedInterfaceType.IsNetwork)
                {      
                    return true;
                }
                else if (Parent.SelectedInterface != null && Parent.SelectedInterfaceType == Parent.SelectedInterface.Type)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Hides base.Parent with a cast, which throws if the parent is not an IDeviceWizard.
        /// </summary>
        public IDeviceWizard Parent
        {
            get { return (IDeviceWizard)base.Parent; }
        }
    }
}
