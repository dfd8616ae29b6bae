/*
 * Converts between host dialog service objects and their remote wrappers, accepting
 * IHostDialogService5 and IHostDialogService4, tried in that order. CreateGeneratedRemoteObject
 * wraps a local implementation in the GeneratedRemoteObject of the first interface it matches.
 * CreateGeneratedAdapter turns one of those remote objects into the GeneratedAdapter of the same
 * number. Both return null for null input, for an object of neither type, and for a wrapper that
 * reports itself invalid.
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
    public static class IHostDialogService4ObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }


            // An object implementing both IHostDialogService5 and IHostDialogService4 is wrapped
            // as an IHostDialogService5GeneratedRemoteObject, because this check comes first.
            IHostDialogService5 ituple3 = originalObject as IHostDialogService5;
            if (ituple3 != null)
            {
                IHostDialogService5GeneratedRemoteObject ituple3ProxyObject = new IHostDialogService5GeneratedRemoteObject(ituple3, serviceTypeLibrary);
                if (!ituple3ProxyObject.IsGeneratedPipeElementValid())
                {
                    // An invalid wrapper ends the call with null. The IHostDialogService4 branch
                    // is not tried as a fallback.
                    return null;
                }

                return ituple3ProxyObject;
            }


            IHostDialogService4 ituple2 = originalObject as IHostDialogService4;
            if (ituple2 != null)
            {
                IHostDialogService4GeneratedRemoteObject ituple2ProxyObject = new IHostDialogService4GeneratedRemoteObject(ituple2, serviceTypeLibrary);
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


            // The order mirrors CreateGeneratedRemoteObject, so each remote wrapper type gets the
            // adapter of the same interface number.
            IHostDialogService5GeneratedRemoteObject ituple3;
            ituple3 = originalObject as IHostDialogService5GeneratedRemoteObject;
            if (ituple3 != null)
            {
                IHostDialogService5GeneratedAdapter ituple3IHostDialogService5GeneratedAdapter = new IHostDialogService5GeneratedAdapter(ituple3, serviceTypeLibrary);
                if (!ituple3IHostDialogService5GeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple3IHostDialogService5GeneratedAdapter;
            }
            IHostDialogService4GeneratedRemoteObject ituple2;
            ituple2 = originalObject as IHostDialogService4GeneratedRemoteObject;
            if (ituple2 != null)
            {
                IHostDialogService4GeneratedAdapter ituple2IHostDialogService4GeneratedAdapter = new IHostDialogService4GeneratedAdapter(ituple2, serviceTypeLibrary);
                if (!ituple2IHostDialogService4GeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple2IHostDialogService4GeneratedAdapter;
            }


            // An object implementing only IHostDialogService3 or a lower interface gets null here,
            // as does a plain service implementation.
            return null;
        }
    }
}
