/*
 * Bridges a local PropertyChanged event to a remote handler. Handler wraps the event args in
 * SerializeablePropertyChangedEventArgs and passes them to
 * PropertyChangedIMainViewServiceEventGeneratedRemoteObject.Invoke. The ContractHandle taken in
 * the constructor holds a lifetime token on that remote object for as long as this adapter keeps
 * the handle.
 */
using System.AddIn.Pipeline;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.Windows;
using Zallevia.SuiteUI.Contract.MainView;
using System.Windows.Threading;

namespace Zallevia.SuiteUI.Contract.MainView
{
// ReSharper disable once CheckNamespace
    public class PropertyChangedIMainViewServiceEventGeneratedAdapter
    {
        private readonly PropertyChangedIMainViewServiceEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        public PropertyChangedIMainViewServiceEventGeneratedAdapter(
            PropertyChangedIMainViewServiceEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            // With a null wrappedObject no handle is taken, and Handler would then have no target
            // to call.
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, PropertyChangedEventArgs args)
        {
            // The sender is not forwarded. Only the wrapped args are passed on.
            _wrappedObject.Invoke(new SerializeablePropertyChangedEventArgs(args));
        }
    }
}
