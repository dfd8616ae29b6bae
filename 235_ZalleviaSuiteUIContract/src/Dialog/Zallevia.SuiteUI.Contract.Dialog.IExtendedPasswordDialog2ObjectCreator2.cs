/*
 * Converts between an IExtendedPasswordDialog2 object and its remote wrapper.
 * CreateGeneratedRemoteObject wraps a local implementation in
 * IExtendedPasswordDialog2GeneratedRemoteObject, and CreateGeneratedAdapter turns such a remote
 * object into an IExtendedPasswordDialog2GeneratedAdapter. Both return null for null input, for an
 * object of any other type, and for a wrapper whose IsGeneratedPipeElementValid reports false.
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
    public static class IExtendedPasswordDialog2ObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }


            // Any object that does not implement IExtendedPasswordDialog2 makes this cast null and
            // ends the call with null.
            IExtendedPasswordDialog2 ituple2 = originalObject as IExtendedPasswordDialog2;
            if (ituple2 != null)
            {
                IExtendedPasswordDialog2GeneratedRemoteObject ituple2ProxyObject = new IExtendedPasswordDialog2GeneratedRemoteObject(ituple2, serviceTypeLibrary);
                if (!ituple2ProxyObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple2ProxyObject;
            }


            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }


            IExtendedPasswordDialog2GeneratedRemoteObject ituple2;
            // Only the remote wrapper type, or a subclass of it, is accepted here. The plain
            // IExtendedPasswordDialog2 implementation is not, and it returns null.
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


            return null;
        }
    }
}
