/*
 * Converts between IExtendedPasswordDialog2 or IExtendedPasswordDialog objects and their remote
 * wrappers, trying IExtendedPasswordDialog2 first in both directions. CreateGeneratedRemoteObject
 * wraps a local implementation in the matching GeneratedRemoteObject, and CreateGeneratedAdapter
 * turns that remote object into the matching GeneratedAdapter. Each returns null for null input,
 * for an object of neither listed type, and for a wrapper that reports itself invalid.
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
    public static class IExtendedPasswordDialogObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }


            // This is tried first, so an object that implements both IExtendedPasswordDialog2 and
            // IExtendedPasswordDialog is wrapped as an
            // IExtendedPasswordDialog2GeneratedRemoteObject and never reaches the
            // IExtendedPasswordDialog branch.
            IExtendedPasswordDialog2 ituple2 = originalObject as IExtendedPasswordDialog2;
            if (ituple2 != null)
            {
                IExtendedPasswordDialog2GeneratedRemoteObject ituple2ProxyObject = new IExtendedPasswordDialog2GeneratedRemoteObject(ituple2, serviceTypeLibrary);
                if (!ituple2ProxyObject.IsGeneratedPipeElementValid())
                {
                    // A failed validity check returns null at once. The call does not fall back to
                    // the IExtendedPasswordDialog branch.
                    return null;
                }

                return ituple2ProxyObject;
            }


            // This is reached only by objects that implement IExtendedPasswordDialog but not
            // IExtendedPasswordDialog2.
            IExtendedPasswordDialog ituple1 = originalObject as IExtendedPasswordDialog;
            if (ituple1 != null)
            {
                IExtendedPasswordDialogGeneratedRemoteObject ituple1ProxyObject = new IExtendedPasswordDialogGeneratedRemoteObject(ituple1, serviceTypeLibrary);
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


            // The order matches CreateGeneratedRemoteObject, so each remote wrapper type gets the
            // adapter of the same interface: an IExtendedPasswordDialog2 wrapper becomes an
            // IExtendedPasswordDialog2GeneratedAdapter.
            IExtendedPasswordDialog2GeneratedRemoteObject ituple2;
            ituple2 = originalObject as IExtendedPasswordDialog2GeneratedRemoteObject;
            if (ituple2 != null)
            {
                IExtendedPasswordDialog2GeneratedAdapter ituple2IExtendedPasswordDialog2GeneratedAdapter = new IExtendedPasswordDialog2GeneratedAdapter(ituple2, serviceTypeLibrary);
                if (!ituple2IExtendedPasswordDialog2GeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple2IExtendedPasswordDialog2GeneratedAdapter;
            }
            // This is reached only when the input is not an
            // IExtendedPasswordDialog2GeneratedRemoteObject.
            IExtendedPasswordDialogGeneratedRemoteObject ituple1;
            ituple1 = originalObject as IExtendedPasswordDialogGeneratedRemoteObject;
            if (ituple1 != null)
            {
                IExtendedPasswordDialogGeneratedAdapter ituple1IExtendedPasswordDialogGeneratedAdapter = new IExtendedPasswordDialogGeneratedAdapter(ituple1, serviceTypeLibrary);
                if (!ituple1IExtendedPasswordDialogGeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple1IExtendedPasswordDialogGeneratedAdapter;
            }


            // A plain IExtendedPasswordDialog or IExtendedPasswordDialog2 implementation also ends
            // here, because only remote wrapper types are accepted.
            return null;
        }
    }
}
