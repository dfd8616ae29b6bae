/*
 * Converts between an IFolderBrowserDialog object and its remote wrapper.
 * CreateGeneratedRemoteObject wraps a local implementation in
 * IFolderBrowserDialogGeneratedRemoteObject, and CreateGeneratedAdapter turns such a remote object
 * into an IFolderBrowserDialogGeneratedAdapter. Both return null for null input, for an object of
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
    public static class IFolderBrowserDialogObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }


            // Objects that do not implement IFolderBrowserDialog make this cast null and end with
            // the null below.
            IFolderBrowserDialog ituple1 = originalObject as IFolderBrowserDialog;
            if (ituple1 != null)
            {
                IFolderBrowserDialogGeneratedRemoteObject ituple1ProxyObject = new IFolderBrowserDialogGeneratedRemoteObject(ituple1, serviceTypeLibrary);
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


            IFolderBrowserDialogGeneratedRemoteObject ituple1;
            // Only the remote wrapper type, or a subclass of it, is accepted here. The plain
            // IFolderBrowserDialog implementation returns null.
            ituple1 = originalObject as IFolderBrowserDialogGeneratedRemoteObject;
            if (ituple1 != null)
            {
                IFolderBrowserDialogGeneratedAdapter ituple1IFolderBrowserDialogGeneratedAdapter = new IFolderBrowserDialogGeneratedAdapter(ituple1, serviceTypeLibrary);
                if (!ituple1IFolderBrowserDialogGeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple1IFolderBrowserDialogGeneratedAdapter;
            }


            return null;
        }
    }
}
