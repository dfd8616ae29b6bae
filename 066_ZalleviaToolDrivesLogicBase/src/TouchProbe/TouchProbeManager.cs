/*
 * Fills the dictionary list heads of a touch probe trigger-source parameter whenever the messenger
 * reports that internal parameters have changed. The handler stays registered for the lifetime of
 * the assigned messenger. Derived classes supply the base parameter address, and the constructor
 * fixes how many probe indices are checked. Each index is tried in ascending order, and checking
 * stops at the first index that already has a value.
 */
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.TouchProbe
{
    /// <summary>
    ///     Manages the touch probe configuration items for all used axes  
    /// </summary>
    public abstract class TouchProbeManager :
        IManager
    {
        private IMessenger _messenger;
        private readonly ILogic _logic;

        /// <summary>
        /// Number of probe indices checked per message. With zero or a negative value, the loop in
        /// the handler never runs.
        /// </summary>
        private readonly int _touchProbeCount;


        public TouchProbeManager(ILogic logic, int touchProbeCount)
        {
            _logic = logic;
            _touchProbeCount = touchProbeCount;
        }

        /// <summary>
        /// Base address of the trigger-source parameter. The handler reads it as given and also
        /// with a probe index appended as a string, for example "0" or "1".
        /// </summary>
        protected abstract InternalParameterAddress TriggerSourceInternalParameterAddress { get; }

        public DataModelRequestDelegate DataModelRequestDelegate { get; set; }
        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }
        public CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Deregistering from the previous messenger before registering with the new one
                // keeps the handler attached to at most one messenger, so a message is not handled
                // twice.
                _messenger?.Deregister(MessageTypeDefines.InternalParametersChanged,InternalParametersChangedMethod);
                _messenger = value;
                _messenger?.Register(MessageTypeDefines.InternalParametersChanged, InternalParametersChangedMethod);
            }
        }

        public void Initialise()
        {
        }

        public void Dispose()
        {
            // Detaches the handler and drops the reference, so a later Dispose call or a new
            // Messenger assignment has nothing left to deregister.
            _messenger?.Deregister(MessageTypeDefines.InternalParametersChanged, InternalParametersChangedMethod);
            _messenger = null;
        }

        public void SuspendEventing()
        {
        }

        public void ResumeEventing()
        {
        }





        private void InternalParametersChangedMethod(MessageArgs obj)
        {
            for (int i = 0; i < _touchProbeCount; i++)
            {
                // Finding a value here ends the whole handler, not just this iteration. With a
                // count of 2, a missing "0" and an existing "1", an item is added for "0" and the
                // handler returns at index 1.
                if (_logic?.GetToolValue(TriggerSourceInternalParameterAddress.GetInternalParameterAddressWithAppendix(i.ToString())) != null)
                {
                    return;
                }

                ((IParameterValueBase)_logic?.GetToolValue(TriggerSourceInternalParameterAddress))?.AddDictionaryItemForDictionaryListHeads(i.ToString());
            }
        }
        
    }
}
