/*
 * Converts between host dialog service objects and their remote wrappers, accepting
 * IHostDialogService5, 4 and 3, tried in that order. CreateGeneratedRemoteObject wraps a local
 * implementation in the GeneratedRemoteObject of the first interface it matches.
 * CreateGeneratedAdapter turns one of those remote objects into the GeneratedAdapter of the same
 * number. Both return null for null input, for an object matching none of the three, and for a
 * wrapper that reports itself invalid.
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
    public static class IHostDialogService3ObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }


            // The highest number is tried first. For example, an object implementing both
            // IHostDialogService5 and IHostDialogService3 gets an
            // IHostDialogService5GeneratedRemoteObject.
            IHostDialogService5 ituple4 = originalObject as IHostDialogService5;
            if (ituple4 != null)
            {
                IHostDialogService5GeneratedRemoteObject ituple4ProxyObject = new IHostDialogService5GeneratedRemoteObject(ituple4, serviceTypeLibrary);
                if (!ituple4ProxyObject.IsGeneratedPipeElementValid())
                {
                    // An invalid wrapper ends the call with null rather than moving on to the
                    // IHostDialogService4 check.
                    return null;
                }

                return ituple4ProxyObject;
            }


            IHostDialogService4 ituple3 = originalObject as IHostDialogService4;
            if (ituple3 != null)
            {
                IHostDialogService4GeneratedRemoteObject ituple3ProxyObject = new IHostDialogService4GeneratedRemoteObject(ituple3, serviceTypeLibrary);
                if (!ituple3ProxyObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple3ProxyObject;
            }


            // This is the lowest interface accepted here. An object implementing only
            // IHostDialogService2 gets null.
            IHostDialogService3 ituple2 = originalObject as IHostDialogService3;
            if (ituple2 != null)
            {
                IHostDialogService3GeneratedRemoteObject ituple2ProxyObject = new IHostDialogService3GeneratedRemoteObject(ituple2, serviceTypeLibrary);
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


            // The checks mirror CreateGeneratedRemoteObject, so an
            // IHostDialogService5GeneratedRemoteObject gets an
            // IHostDialogService5GeneratedAdapter, and the same holds for 4 and 3.
            IHostDialogService5GeneratedRemoteObject ituple4;
            ituple4 = originalObject as IHostDialogService5GeneratedRemoteObject;
            if (ituple4 != null)
            {
                IHostDialogService5GeneratedAdapter ituple4IHostDialogService5GeneratedAdapter = new IHostDialogService5GeneratedAdapter(ituple4, serviceTypeLibrary);
                if (!ituple4IHostDialogService5GeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple4IHostDialogService5GeneratedAdapter;
            }
            IHostDialogService4GeneratedRemoteObject ituple3;
            ituple3 = originalObject as IHostDialogService4GeneratedRemoteObject;
            if (ituple3 != null)
            {
                IHostDialogService4GeneratedAdapter ituple3IHostDialogService4GeneratedAdapter = new IHostDialogService4GeneratedAdapter(ituple3, serviceTypeLibrary);
                if (!ituple3IHostDialogService4GeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple3IHostDialogService4GeneratedAdapter;
            }
            IHostDialogService3GeneratedRemoteObject ituple2;
            ituple2 = originalObject as IHostDialogService3GeneratedRemoteObject;
            if (ituple2 != null)
            {
                IHostDialogService3GeneratedAdapter ituple2IHostDialogService3GeneratedAdapter = new IHostDialogService3GeneratedAdapter(ituple2, serviceTypeLibrary);
                if (!ituple2IHostDialogService3GeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple2IHostDialogService3GeneratedAdapter;
            }


            // Remote wrappers for IHostDialogService2 or lower interfaces, and plain service
            // implementations, all end here.
            return null;
        }
    }
}
