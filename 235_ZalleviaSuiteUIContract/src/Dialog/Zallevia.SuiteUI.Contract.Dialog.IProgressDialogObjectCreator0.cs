/*
 * Converts between an IProgressDialog object and its remote wrapper. CreateGeneratedRemoteObject
 * wraps a local implementation in IProgressDialogGeneratedRemoteObject, and CreateGeneratedAdapter
 * turns such a remote object into an IProgressDialogGeneratedAdapter. Both return null for null
 * input and for an object of any other type.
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
    public static class IProgressDialogObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }


            IProgressDialog ituple1 = originalObject as IProgressDialog;
            if (ituple1 != null)
            {
                IProgressDialogGeneratedRemoteObject ituple1ProxyObject = new IProgressDialogGeneratedRemoteObject(ituple1, serviceTypeLibrary);
                // The remote object's validity check only tests its wrapped dialog against null.
                // Since the cast above already gave a non-null dialog, this check passes for every
                // input that reaches it.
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


            IProgressDialogGeneratedRemoteObject ituple1;
            ituple1 = originalObject as IProgressDialogGeneratedRemoteObject;
            if (ituple1 != null)
            {
                IProgressDialogGeneratedAdapter ituple1IProgressDialogGeneratedAdapter = new IProgressDialogGeneratedAdapter(ituple1, serviceTypeLibrary);
                // The adapter's check only tests its remote object against null, and ituple1 is
                // non-null here, so an adapter is returned for every
                // IProgressDialogGeneratedRemoteObject.
                if (!ituple1IProgressDialogGeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple1IProgressDialogGeneratedAdapter;
            }


            return null;
        }
    }
}
