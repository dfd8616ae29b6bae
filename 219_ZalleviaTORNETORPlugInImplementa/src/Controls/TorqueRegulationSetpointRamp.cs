/*
 * Configures the shared setpoint-ramp control for torque regulation and keeps its "activate ramp"
 * option in step with the selected control interface and fieldbus protocol. The constructor fixes
 * the unit type and the six ramp variable names. InitSP subscribes to four parameters, then
 * evaluates the rule once. CleanupSP removes the same four subscriptions before the base cleanup.
 * Whenever one of those parameters changes, UpdateActivateButton decides whether the user may
 * toggle the ramp, and for some interfaces it forces the ramp-active parameter to a fixed value
 * itself.
 */
using System;
using System.Windows.Forms;

using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.CurveEditor;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
    public class TorqueRegulationSetpointRamp : SetpointRampControl
    {
		public TorqueRegulationSetpointRamp()
		{			
            // The unit type is the key the base control uses to format the ramp values.
            this.UnitType = "TorqueRegulation";

            // If ActivateCheckedVar already holds a value at construction time, the names are read
            // from the typed parameter tree through FullName. Otherwise the same variables are
            // given as literal dotted paths, so this branch does not touch Params.
            if (ActivateCheckedVar != null)
            {
                ActivateCheckedVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.SetpointRampActive.FullName;
                RampTypeValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.RampConnections.FullName;
                PositiveAccelerationValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.PositiveAcceleration.FullName;
                NegativeAccelerationValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.NegativeAcceleration.FullName;
                PositiveDecelerationValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.PositiveDeceleration.FullName;
                NegativeDecelerationValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.NegativeDeceleration.FullName;
            }
            else
            {
                // These literals have to be kept in step with the parameter tree by hand, because
                // nothing here checks them against it.
                ActivateCheckedVar = "CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.SetpointRampActive";
                RampTypeValueVar = "CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.RampConnections";
                PositiveAccelerationValueVar = "CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.PositiveAcceleration";
                NegativeAccelerationValueVar = "CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.NegativeAcceleration";
                PositiveDecelerationValueVar = "CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.PositiveDeceleration";
                NegativeDecelerationValueVar = "CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.NegativeDeceleration";
            }
 		}

        protected override void InitSP()
        {
            base.InitSP();
            // These four parameters are the only inputs to UpdateActivateButton, so a change to
            // any of them re-evaluates the rule.
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.ValueChanged += TorqueSetpointActive_ValueChanged;
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged += ControlInterface_ValueChanged;
            Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.Protocol.ValueChanged += CANopenProtocol_ValueChanged;
			Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.Protocol.ValueChanged += EtherCATProtocol_ValueChanged;

            // The control is evaluated once here because no ValueChanged event has fired yet when
            // it is first shown.
            UpdateActivateButton();
        }

        protected override void CleanupSP()
        {
            // This unsubscribes exactly the handlers added in InitSP, so the parameters keep no
            // references to a control that has been cleaned up.
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.ValueChanged -= TorqueSetpointActive_ValueChanged;
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged -= ControlInterface_ValueChanged;
            Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.Protocol.ValueChanged -= CANopenProtocol_ValueChanged;
			Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.Protocol.ValueChanged -= EtherCATProtocol_ValueChanged;
            
            base.CleanupSP();
        }

		private void TorqueSetpointActive_ValueChanged(object sender, EventArgs e)
        {
            UpdateActivateButton();
        }

		private void ControlInterface_ValueChanged(object sender, EventArgs e)
        {
            UpdateActivateButton();
        }
		
		private void CANopenProtocol_ValueChanged(object sender, EventArgs e)
		{
			UpdateActivateButton();
		}
		
		private void EtherCATProtocol_ValueChanged(object sender, EventArgs e)
		{
			UpdateActivateButton();
		}

        /// <summary>
        /// Decision rule, applied only while the torque setpoint is active. With CANopen or
        /// EtherCAT running the CANopenDS402 protocol, the ramp is locked on. With Profibus,
        /// EthernetIP, ProfiNet, or CANopen or EtherCAT running ZalleviaFHPP, the ramp is locked
        /// off. Any other combination leaves the choice to the user. For example, if
        /// ControlInterface is EtherCAT and its protocol is ZalleviaFHPP, the button is disabled
        /// and SetpointRampActive becomes false.
        /// </summary>
        private void UpdateActivateButton()
        {
            if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.Value)
            {
                // The EtherCAT protocol value is compared against members of CANopenProtocolEnum,
                // the same enum used for the CANopen protocol.
                if ((Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value == CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen &&
                    Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.Protocol.Value == CMMPASVarsT.CANopenProtocolEnum.CANopenDS402) ||
                    (Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value == CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT &&
                    Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.Protocol.Value == CMMPASVarsT.CANopenProtocolEnum.CANopenDS402))
                {
                    ActivateEnabled = false;
                    // The parameter is written, not just the button state, so the stored
                    // configuration matches the forced choice.
                    Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.SetpointRampActive.Value = true;
                }
                else if (Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value == CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus ||
                    Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value == CMMPASVarsT.ApplicationDataControlInterfaceEnum.EthernetIP ||
                    Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value == CMMPASVarsT.ApplicationDataControlInterfaceEnum.ProfiNet ||
                    (Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value == CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen &&
                    Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.Protocol.Value == CMMPASVarsT.CANopenProtocolEnum.ZalleviaFHPP) ||
                    (Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value == CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT &&
                    Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.Protocol.Value == CMMPASVarsT.CANopenProtocolEnum.ZalleviaFHPP))
                {
                    ActivateEnabled = false;
                    Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.SetpointRampActive.Value = false;
                }
                else
                {
                    // In this branch SetpointRampActive is left as it is, so the user's earlier
                    // choice survives.
                    ActivateEnabled = true;
                }
            }
            else
            {
                // When the torque setpoint is inactive, the button is disabled but
                // SetpointRampActive is not changed.
                ActivateEnabled = false;
            }
        }        
    }
}
