/*
 * Receives PropertyChanged events from a wrapped IPageIoMapping and passes them to the caller's
 * PropertyChangedIPageIoMappingEventGeneratedRemoteObject. IPageIoMappingGeneratedRemoteObject
 * attaches Handler to the wrapped object's event on register and detaches it on unregister.
 */
namespace Zallevia.SuiteUI.Contract.ToolView
{
    #region Source 'System.AddIn.Pipeline.AdapterGenerator'

    using System.AddIn.Pipeline;
    using System.Linq.Expressions;
    using Zallevia.Plugin.Contract.Services;

    public class PropertyChangedIPageIoMappingEventGeneratedAdapter
    {
        private readonly PropertyChangedIPageIoMappingEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Holds a lifetime token on the wrapped remote object while this adapter is reachable;
        /// left null when no wrapped object is given.
        /// </summary>
        private ContractHandle _handle;

        public PropertyChangedIPageIoMappingEventGeneratedAdapter(PropertyChangedIPageIoMappingEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;
            if ((wrappedObject != null))
            {
                this._handle = new ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The incoming sender is not passed on: the args are copied into
            // SerializeablePropertyChangedEventArgs, and the receiving side raises its event with
            // its own adapter as sender.
            this._wrappedObject.Invoke(new Zallevia.Plugin.Hosting.HelperClasses.SerializeablePropertyChangedEventArgs(args));
        }
    }

    #endregion
}
