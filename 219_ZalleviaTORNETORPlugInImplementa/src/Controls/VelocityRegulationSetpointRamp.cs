/*
 * Configures the shared setpoint-ramp control for velocity regulation and keeps the ramp's
 * activate option in line with the control interface and fieldbus protocol. The ramp values use
 * the Acceleration unit type. Four parameters are watched between InitSP and CleanupSP, and each
 * change re-runs UpdateActivateButton. Depending on the interface and protocol, that method either
 * hands the ramp choice to the user or disables the button and writes the velocity ramp-active
 * parameter itself.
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
    public class VelocityRegulationSetpointRamp : SetpointRampControl
    {
		public VelocityRegulationSetpointRamp()
		{
            // The ramp values are formatted with the Acceleration unit, unlike the torque ramp,
            // which uses its own unit key.
            this.UnitType = "Acceleration";

            // A value already in ActivateCheckedVar selects names resolved through Params
            // FullName. Otherwise the names are hard-coded dotted paths that must be updated by
            // hand if the parameter tree changes.
            if (ActivateCheckedVar != null)
            {
                ActivateCheckedVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.SetpointRampActive.FullName;
                RampTypeValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.RampConnections.FullName;
                PositiveAccelerationValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.PositiveAcceleration.FullName;
                NegativeAccelerationValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.NegativeAcceleration.FullName;
                PositiveDecelerationValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.PositiveDeceleration.FullName;
                NegativeDecelerationValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.NegativeDeceleration.FullName;
            }
            else
            {
                ActivateCheckedVar = "CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.SetpointRampActive";
                RampTypeValueVar = "CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.RampConnections";
                PositiveAccelerationValueVar = "CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.PositiveAcceleration";
                NegativeAccelerationValueVar = "CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.NegativeAcceleration";
                PositiveDecelerationValueVar = "CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.PositiveDeceleration";
                NegativeDecelerationValueVar = "CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.NegativeDeceleration";
            }
		}

        protected override void InitSP()
        {
            base.InitSP();
            // The handlers are attached after base.InitSP, and UpdateActivateButton below then
            // gives the button its initial state before any change event arrives.
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.ValueChanged += VelocitySetpointActive_ValueChanged;
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged += ControlInterface_ValueChanged;
            Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.Protocol.ValueChanged += CANopenProtocol_ValueChanged;
			Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.Protocol.ValueChanged += EtherCATProtocol_ValueChanged;

            UpdateActivateButton();
        }

        protected override void CleanupSP()
        {
            // The handlers are removed in the same set as in InitSP and before base.CleanupSP,
            // mirroring the setup order.
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.ValueChanged -= VelocitySetpointActive_ValueChanged;
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged -= ControlInterface_ValueChanged;
            Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.Protocol.ValueChanged -= CANopenProtocol_ValueChanged;
			Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.Protocol.ValueChanged -= EtherCATProtocol_ValueChanged;

            base.CleanupSP();
        }

 		private void VelocitySetpointActive_ValueChanged(object sender, EventArgs e)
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
        /// Rules while the velocity setpoint is active. CANopen or EtherCAT running CANopenDS402
        /// forces the ramp on and disables the button. Profibus, EthernetIP, ProfiNet, or CANopen
        /// or EtherCAT running ZalleviaFHPP forces it off and disables the button. Other
        /// combinations enable the button. For example, CanOpen with CANopenDS402 sets
        /// SetpointRampActive to true.
        /// </summary>
        private void UpdateActivateButton()
        {
            if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.Value)
            {
                if ((Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value == CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen &&
                    Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.Protocol.Value == CMMPASVarsT.CANopenProtocolEnum.CANopenDS402) ||
                    (Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value == CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT &&
                    Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.Protocol.Value == CMMPASVarsT.CANopenProtocolEnum.CANopenDS402))
                {
                    ActivateEnabled = false;
                    // Writing the parameter keeps the saved configuration consistent with the
                    // locked button.
                    Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.SetpointRampActive.Value = true;
                }
                else if (Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value == CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus ||
                    Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value == CMMPASVarsT.ApplicationDataControlInterfaceEnum.EthernetIP ||
                    Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value == CMMPASVarsT.ApplicationDataControlInterfaceEnum.ProfiNet ||
                    (Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value == CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen &&
                    Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.Protocol.Value == CMMPASVarsT.CANopenProtocolEnum.ZalleviaFHPP) ||
                    (Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value == CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT &&
                    Params.CmmpAs.Controller.FieldBus.EtherCAT.OperationParameters.Protocol.Value == CMMPASVarsT.CANopenProtocolEnum.ZalleviaFHPP))
                {
                    // The ramp is both locked and stored as off for these interfaces.
                    ActivateEnabled = false;
                    Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.SetpointRampActive.Value = false;
                }
                else
                {
                    // The stored ramp flag is left untouched, so whatever the user chose before
                    // remains in effect.
                    ActivateEnabled = true;
                }
            }
            else
            {
                // When the velocity setpoint is inactive, the button is disabled without changing
                // the stored ramp flag.
                ActivateEnabled = false;
            }
        }        
    }
}
