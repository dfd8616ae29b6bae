/*
 * Converts between an IHostDialogService5 object and its remote wrapper.
 * CreateGeneratedRemoteObject wraps a local implementation in
 * IHostDialogService5GeneratedRemoteObject, and CreateGeneratedAdapter turns such a remote object
 * into an IHostDialogService5GeneratedAdapter. Both return null for null input, for an object of
 * any other type, and for a wrapper whose IsGeneratedPipeElementValid reports false.
 */
using Zallevia.Plugin.Contract.Services;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Windows;
using Zallevia.SuiteUI.Contract.Dialog;

// ReSharper disable InconsistentNaming
namespace Zallevia.SuiteUI.Contract.Dialog
{
    public static class IHostDialogService5ObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }


            // An object that implements only a lower-numbered host dialog service interface is not
            // accepted and gets null.
            IHostDialogService5 ituple1 = originalObject as IHostDialogService5;
            if (ituple1 != null)
            {
                IHostDialogService5GeneratedRemoteObject ituple1ProxyObject = new IHostDialogService5GeneratedRemoteObject(ituple1, serviceTypeLibrary);
                if (!ituple1ProxyObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple1ProxyObject;
            }


            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }


            IHostDialogService5GeneratedRemoteObject ituple1;
            // Only the IHostDialogService5 remote wrapper, or a subclass of it, is accepted. Any
            // other input returns null.
            ituple1 = originalObject as IHostDialogService5GeneratedRemoteObject;
            if (ituple1 != null)
            {
                IHostDialogService5GeneratedAdapter ituple1IHostDialogService5GeneratedAdapter = new IHostDialogService5GeneratedAdapter(ituple1, serviceTypeLibrary);
                if (!ituple1IHostDialogService5GeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple1IHostDialogService5GeneratedAdapter;
            }


            return null;
        }
    }
}
