/*
 * Bridges an event to its remote object. Handler is attached to the event and forwards only the
 * arguments to the wrapped object's Invoke, dropping the sender.
 */
using System;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.SuiteUI.Contract.Dialog
{
    public class DialogClosedIHostDialogService5EventGeneratedAdapter
    {
        private readonly DialogClosedIHostDialogService5EventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        public DialogClosedIHostDialogService5EventGeneratedAdapter(DialogClosedIHostDialogService5EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                // ContractHandle takes a lifetime token on the remote object, and keeping it in a
                // field holds that token for as long as this adapter lives. A null object gets no
                // handle.
                _handle = new ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, EventArgs args)
        {
            _wrappedObject.Invoke(args);
        }
    }
}
