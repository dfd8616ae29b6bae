/*
 * Points the shared setpoint-selector control at the velocity-regulation selector assignments,
 * with synchronous revolution never offered on selector B and offered on selector C only when two
 * conditions agree. InitSP binds the seven group variables, then sets the inherited selector-C
 * flag from the AddSelectorC parameter. The EnableSelectorCSynchronRevolutionControl override
 * passes on an enable request only when this class's own flag also allows it. That flag changes
 * only through the write-only property, which clears an existing synchronous-revolution choice on
 * selector C before it withdraws the option.
 */
using System.Windows.Forms;

using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
    public class VelocityRegulationSelectorsControl : SelectorsControl
    {
        #region Fields (1) 

        /// <summary>
        /// This is separate from the inherited SynchronRevolutionSelectorCEnabled. It is false
        /// until the property below is set, so selector C's control stays disabled until then.
        /// </summary>
        bool m_SynchronRevolutionForSelectorCEnabled = false;

        #endregion Fields 

        #region Constructors (1) 

        public VelocityRegulationSelectorsControl()
        {
        }

        #endregion Constructors 

        #region Properties (1) 

        /// <summary>
        /// The property has no getter. Setting it to false while selector C has synchronous
        /// revolution checked resets that choice first, and the selector controls are then redrawn
        /// with the new flag.
        /// </summary>
        public bool SynchronRevolutionForSelectorCEnabled
        {
            set
            {
                if (this.SynchronRevolutionIsSelectorCChecked && !value)
                {
                    ResetSynchronRevolution();
                }
                m_SynchronRevolutionForSelectorCEnabled = value;
                UpdateSelectorValuesControls();
            }
        }

        #endregion Properties 

        #region Methods (3) 

        // Protected Methods (3) 

        protected override void InitSP()
        {
            base.InitSP();

            AnalogInput0GroupVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput0.FullName;
            AnalogInput1GroupVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput1.FullName;
            AnalogInput2GroupVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput2.FullName;
            FixedValue1GroupVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue1.FullName;
            FixedValue2GroupVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue2.FullName;
            FixedValue3GroupVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue3.FullName;
            SynchronRevolutionGroupVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.SynchronRevolution.FullName;

            SynchronRevolutionSelectorBEnabled = false;
            // The inherited flag is cleared and then immediately overwritten from AddSelectorC, so
            // after InitSP it always equals that parameter's value.
            SynchronRevolutionSelectorCEnabled = false;

            SynchronRevolutionSelectorCEnabled = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.Value;
        }

        /// <summary>
        /// The empty override means the base class can never enable selector B's
        /// synchronous-revolution control here.
        /// </summary>
        protected override void EnableSelectorBSynchronRevolutionControl(bool enabled)
        {
        }

        protected override void EnableSelectorCSynchronRevolutionControl(bool enabled)
        {
            // The non-short-circuit & on two bools enables the control only when the base requests
            // it and this class's own flag is true.
            base.EnableSelectorCSynchronRevolutionControl(enabled & m_SynchronRevolutionForSelectorCEnabled);
        }

        #endregion Methods 
    }
}
