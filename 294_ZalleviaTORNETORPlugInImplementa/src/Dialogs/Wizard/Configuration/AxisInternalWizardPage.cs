/*
 * Gives configuration wizard pages read access to the axis index and project validity held by the
 * owning ConfigurationWizard, reading both afresh on each access rather than storing them on the
 * page.
 */
using Zallevia.TORNETOR.PlugInBase.Core;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.Controls;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.Configuration
{
    public class AxisInternalWizardPage : CMAXInternalWizardPage
    {
        protected int AxisIndex
        {
            // The cast requires the hosting wizard to be a ConfigurationWizard; any other wizard
            // type throws InvalidCastException.
            get { return ((ConfigurationWizard)GetWizard()).AxisIndex; }
        }

        protected bool IsValidProject
        {
            get { return ((ConfigurationWizard)GetWizard()).IsValidProject; }
        }
    }
}
