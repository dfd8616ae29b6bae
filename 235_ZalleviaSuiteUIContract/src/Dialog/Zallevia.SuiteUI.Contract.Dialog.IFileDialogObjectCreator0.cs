/*
 * Converts between an IFileDialog object and its remote wrapper. CreateGeneratedRemoteObject wraps
 * a local implementation in IFileDialogGeneratedRemoteObject, and CreateGeneratedAdapter turns
 * such a remote object into an IFileDialogGeneratedAdapter. Both return null for null input, for
 * an object of any other type, and for a wrapper whose IsGeneratedPipeElementValid reports false.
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
    public static class IFileDialogObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }


            // An object that does not implement IFileDialog makes this cast null and gets null
            // back.
            IFileDialog ituple1 = originalObject as IFileDialog;
            if (ituple1 != null)
            {
                IFileDialogGeneratedRemoteObject ituple1ProxyObject = new IFileDialogGeneratedRemoteObject(ituple1, serviceTypeLibrary);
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


            IFileDialogGeneratedRemoteObject ituple1;
            // Only an IFileDialogGeneratedRemoteObject, or a subclass of it, is accepted. The
            // plain IFileDialog implementation returns null.
            ituple1 = originalObject as IFileDialogGeneratedRemoteObject;
            if (ituple1 != null)
            {
                IFileDialogGeneratedAdapter ituple1IFileDialogGeneratedAdapter = new IFileDialogGeneratedAdapter(ituple1, serviceTypeLibrary);
                if (!ituple1IFileDialogGeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple1IFileDialogGeneratedAdapter;
            }


            return null;
        }
    }
}
