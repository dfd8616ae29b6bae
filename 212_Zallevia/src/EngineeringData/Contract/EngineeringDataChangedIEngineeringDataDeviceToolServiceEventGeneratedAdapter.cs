/*
 * Relays EngineeringDataChanged from the providing side. Handler is attached to the service's
 * event. On each raise it converts the args into an
 * EngineeringDataChangedEventArgsGeneratedRemoteObject through
 * EngineeringDataChangedEventArgsObjectCreator0, then passes that to the wrapped event remote
 * object's Invoke.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
namespace Zallevia.EngineeringData.Contract
{
    /*START OF GENERATED CLASS */
    public class EngineeringDataChangedIEngineeringDataDeviceToolServiceEventGeneratedAdapter
    {
        readonly EngineeringDataChangedIEngineeringDataDeviceToolServiceEventGeneratedRemoteObject _wrappedObject;
        readonly ServiceTypeLibrary _serviceLibrary;
        ContractHandle _handle;

        public EngineeringDataChangedIEngineeringDataDeviceToolServiceEventGeneratedAdapter(EngineeringDataChangedIEngineeringDataDeviceToolServiceEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }

        /// <summary>
        /// The creator's result is cast to the remote-object type, so any other type throws
        /// InvalidCastException. The sender is not forwarded.
        /// </summary>
        public void Handler(object sender, Zallevia.EngineeringData.Contract.EngineeringDataChangedEventArgs args)
        {
            _wrappedObject.Invoke((Zallevia.EngineeringData.Contract.EngineeringDataChangedEventArgsGeneratedRemoteObject) Zallevia.EngineeringData.Contract.EngineeringDataChangedEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary));
        }
    }

    /*END OF GENERATED CLASS */
}
