/*
 * Keeps the STO state machine's current state in step with the safety module status register.
 * AfterOpen subscribes to changes of the register value and AfterClose removes the same handler,
 * so decoding only happens while a document is open. On each change, ReadModuleStatus takes the
 * register's high byte and translates a fixed set of status codes into a state number. Any code
 * outside that set gives state 0.
 */
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers.DataManagerExtensions
{
    using Zallevia.EditorSDK;
    using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers.ManagerExtensions;

    /// <summary>
    /// Saftey M0 model logic.
    /// </summary>
    internal class CmmpStoModuleLogic : ManagerExtension
	{
        public CmmpStoModuleLogic(IEditorServiceProvider dataManager) : base(dataManager)
        {
        }

        /// <summary>
        /// Initialises stuff
        /// </summary>
        public override void AfterOpen()
        {
            base.AfterOpen();

            // Must be matched by the removal in AfterClose. Otherwise the register's event keeps a
            // reference to this instance and keeps calling the handler after the document closes.
            this.Params.Runtime.Device.Safety.FSM.ModuleStatus.Value.ValueChanged += 
                this.ModuleStatus_ValueChanged;
        }

        public override void AfterClose()
        {
            // Unsubscribes before base.AfterClose runs, mirroring AfterOpen, which subscribes only
            // after base.AfterOpen.
            this.Params.Runtime.Device.Safety.FSM.ModuleStatus.Value.ValueChanged -= 
                this.ModuleStatus_ValueChanged;

            base.AfterClose();
        }

        /// <summary>
        /// Value from register changed -> read from register and set variables.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModuleStatus_ValueChanged(object sender, EventArgs e)
        {
            // The event arguments are ignored; the handler always re-reads the whole register
            // value.
            this.ReadModuleStatus();
        }

        /// <summary>
        /// Reads the safety module status register and sets the variables.
        /// </summary>
        private void ReadModuleStatus()
        {
            // Masks bits 8 to 15 and shifts them down. For example, register value 0x8123 becomes
            // 0x8100 and then 0x81, which maps to state 1. The low byte never affects the result.
            int result = (this.Params.Runtime.Device.Safety.FSM.ModuleStatus.Value.Value & 0xFF00) >> 8;

            switch(result)
            {
                // Two status codes share state 1.
                case 0x80:
                case 0x81:
                    this.Params.Runtime.Device.Safety.FSM.StoStateMachine.CurrentState.Value = 1;
                    break;

                case 0x20:
                    this.Params.Runtime.Device.Safety.FSM.StoStateMachine.CurrentState.Value = 8;
                    break;

                case 0x30:
                    this.Params.Runtime.Device.Safety.FSM.StoStateMachine.CurrentState.Value = 2;
                    break;

                // Four different status codes collapse into state 4, so the state alone cannot
                // tell which of them the register held.
                case 0x08:
                case 0x09:
                case 0x24:
                case 0x28:
                    this.Params.Runtime.Device.Safety.FSM.StoStateMachine.CurrentState.Value = 4;
                    break;

                // Any other high byte, including 0x00, resets the state to 0.
                default:
                    this.Params.Runtime.Device.Safety.FSM.StoStateMachine.CurrentState.Value = 0;
                    break;
            }
        }
    }
}
