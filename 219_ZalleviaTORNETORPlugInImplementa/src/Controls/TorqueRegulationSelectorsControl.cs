/*
 * Points the shared setpoint-selector control at the torque-regulation selector assignments and
 * switches off the synchronous-revolution option for selectors A and B. The overridden InitSP lets
 * the base class initialise first, then swaps in the torque-regulation variable names. Selector
 * A's synchronous-revolution control is never enabled or disabled, because its override does
 * nothing.
 */
using System.Windows.Forms;

using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
    public class TorqueRegulationSelectorsControl : SelectorsControl
    {
        #region Constructors (1) 

        public TorqueRegulationSelectorsControl()
        {
        }

        #endregion Constructors 

        #region Methods (2) 

        // Protected Methods (2) 


        protected override void InitSP()
        {
            // The base initialisation runs first, so the group-variable names assigned below
            // replace whatever it set up.
            base.InitSP();

            // Each selector group is bound by the variable's full dotted name, taken from the
            // typed parameter tree, rather than by the variable object itself.
            AnalogInput0GroupVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput0.FullName;
            AnalogInput1GroupVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput1.FullName;
            AnalogInput2GroupVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput2.FullName;
            FixedValue1GroupVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue1.FullName;
            FixedValue2GroupVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue2.FullName;
            FixedValue3GroupVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue3.FullName;
            SynchronRevolutionGroupVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.SynchronRevolution.FullName;

            // Both flags are set to false after the names are assigned, so synchronous revolution
            // is never offered on selectors A or B in torque regulation.
            SynchronRevolutionSelectorAEnabled = false;
            SynchronRevolutionSelectorBEnabled = false;
        }

        /// <summary>
        /// The empty override means the base class cannot switch selector A's
        /// synchronous-revolution control on or off, whatever value it passes.
        /// </summary>
        protected override void EnableSelectorASynchronRevolutionControl(bool enabled)
        {
            //do nothing, selectors A and B are not used
        }

        #endregion Methods 
    }
}
