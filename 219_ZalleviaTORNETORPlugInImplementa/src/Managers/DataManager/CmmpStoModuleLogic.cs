/*
 * Keeps the STO state-machine value in the global variables in step with the safety module status.
 * Each time the status value changes, the high byte of the status is read and mapped to a state
 * number, which is then written back. The constructor attaches the handler and Dispose removes it.
 * The state is only set on a change, not when the object is created.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers.DataManager
{
    internal class CmmpStoModuleLogic : IDisposable
    {
        private IEditorServiceProvider ServiceProvider { get; set; }
        protected ICMMPASVarsT Params
        {
            get
            {
                return (ICMMPASVarsT)ServiceProvider.GlobalVariables;
            }
        }

        public CmmpStoModuleLogic(IEditorServiceProvider dataManager)
        {
            ServiceProvider = dataManager;
            // Subscribes to the status value's change event. Until Dispose runs, that event keeps
            // a reference to this object and keeps calling the handler.
            Params.Runtime.Device.Safety.FSM.ModuleStatus.Value.ValueChanged += ModuleStatus_ValueChanged;
        }

        public void Dispose()
        {
            Params.Runtime.Device.Safety.FSM.ModuleStatus.Value.ValueChanged -= ModuleStatus_ValueChanged;
        }

        void ModuleStatus_ValueChanged(object sender, EventArgs e)
        {
            ReadModuleStatus();
        }

        private void ReadModuleStatus()
        {
            // Masks and shifts the status to get bits 8 to 15 as a number from 0 to 255. For
            // example, 0x2405 gives 0x24, which is 36, and maps to state 4, while 0x3000 gives 48,
            // which maps to state 2.
            int moduleFaults = (Params.Runtime.Device.Safety.FSM.ModuleStatus.Value.Value & 0xFF00) >> 8;
            switch (moduleFaults)
            {
                case 8:
                case 9:
                case 36:
                case 40:
                    Params.Runtime.Device.Safety.FSM.StoStateMachine.CurrentState.Value = 4;
                    break;
                case 32:
                    Params.Runtime.Device.Safety.FSM.StoStateMachine.CurrentState.Value = 8;
                    break;
                case 48:
                    Params.Runtime.Device.Safety.FSM.StoStateMachine.CurrentState.Value = 2;
                    break;
                case 128:
                case 129:
                    Params.Runtime.Device.Safety.FSM.StoStateMachine.CurrentState.Value = 1;
                    break;
                // Any code not listed, including 0, sets state 0.
                default:
                    Params.Runtime.Device.Safety.FSM.StoStateMachine.CurrentState.Value = 0;
                    break;
            }
        }
    }
}
