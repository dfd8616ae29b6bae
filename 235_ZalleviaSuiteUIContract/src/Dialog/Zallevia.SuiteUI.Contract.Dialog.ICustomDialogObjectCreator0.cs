/*
 * Converts between ICustomDialog2 or ICustomDialog objects and their remote wrappers, trying
 * ICustomDialog2 first in both directions. CreateGeneratedRemoteObject wraps a local
 * implementation in the matching GeneratedRemoteObject, and CreateGeneratedAdapter turns such a
 * remote object into the matching GeneratedAdapter. Each returns null for null input, for an
 * object of neither listed type, and for a wrapper that reports itself invalid.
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
    public static class ICustomDialogObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }


            // This is checked before ICustomDialog, so an object that implements both interfaces
            // gets an ICustomDialog2GeneratedRemoteObject. For example, a dialog class
            // implementing ICustomDialog2 and ICustomDialog never reaches the ICustomDialog branch
            // below.
            ICustomDialog2 ituple2 = originalObject as ICustomDialog2;
            if (ituple2 != null)
            {
                ICustomDialog2GeneratedRemoteObject ituple2ProxyObject = new ICustomDialog2GeneratedRemoteObject(ituple2, serviceTypeLibrary);
                if (!ituple2ProxyObject.IsGeneratedPipeElementValid())
                {
                    // An invalid wrapper ends the call with null. The ICustomDialog branch is not
                    // tried as a fallback.
                    return null;
                }

                return ituple2ProxyObject;
            }


            ICustomDialog ituple1 = originalObject as ICustomDialog;
            if (ituple1 != null)
            {
                ICustomDialogGeneratedRemoteObject ituple1ProxyObject = new ICustomDialogGeneratedRemoteObject(ituple1, serviceTypeLibrary);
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


            // Remote wrappers are mapped one-to-one: an ICustomDialog2GeneratedRemoteObject
            // becomes an ICustomDialog2GeneratedAdapter here, and an
            // ICustomDialogGeneratedRemoteObject becomes an ICustomDialogGeneratedAdapter below.
            ICustomDialog2GeneratedRemoteObject ituple2;
            ituple2 = originalObject as ICustomDialog2GeneratedRemoteObject;
            if (ituple2 != null)
            {
                ICustomDialog2GeneratedAdapter ituple2ICustomDialog2GeneratedAdapter = new ICustomDialog2GeneratedAdapter(ituple2, serviceTypeLibrary);
                if (!ituple2ICustomDialog2GeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple2ICustomDialog2GeneratedAdapter;
            }
            ICustomDialogGeneratedRemoteObject ituple1;
            ituple1 = originalObject as ICustomDialogGeneratedRemoteObject;
            if (ituple1 != null)
            {
                ICustomDialogGeneratedAdapter ituple1ICustomDialogGeneratedAdapter = new ICustomDialogGeneratedAdapter(ituple1, serviceTypeLibrary);
                if (!ituple1ICustomDialogGeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple1ICustomDialogGeneratedAdapter;
            }


            // This is also the result when a plain ICustomDialog or ICustomDialog2 implementation
            // is passed in, because only remote wrapper types are accepted.
            return null;
        }
    }
}
