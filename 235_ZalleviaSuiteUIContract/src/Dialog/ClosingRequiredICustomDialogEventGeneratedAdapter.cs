/*
 * Bridges a standard EventHandler event to a remote event object. Handler is meant to be
 * subscribed to an event, and it passes only the event arguments to the wrapped object's Invoke,
 * dropping the sender.
 */
namespace Zallevia.SuiteUI.Contract.Dialog
{
    public class ClosingRequiredICustomDialogEventGeneratedAdapter
    {
        private readonly ClosingRequiredICustomDialogEventGeneratedRemoteObject _wrappedObject;
        private readonly global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private global::System.AddIn.Pipeline.ContractHandle _handle;

        public ClosingRequiredICustomDialogEventGeneratedAdapter(ClosingRequiredICustomDialogEventGeneratedRemoteObject wrappedObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                // The handle holds a lifetime token on the wrapped contract, which keeps it alive
                // while this adapter exists. A null wrapped object gets no handle.
                _handle = new global::System.AddIn.Pipeline.ContractHandle((global::System.AddIn.Contract.IContract)wrappedObject);
            }
        }

        public void Handler(object sender, global::System.EventArgs args)
        {
            _wrappedObject.Invoke(args);
        }
    }
}
