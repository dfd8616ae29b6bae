/*
 * Converts between host dialog service objects and their remote wrappers, accepting
 * IHostDialogService5, 4, 3 and 2, tried in that order. CreateGeneratedRemoteObject wraps a local
 * implementation in the GeneratedRemoteObject of the first interface it matches.
 * CreateGeneratedAdapter turns one of those remote objects into the GeneratedAdapter of the same
 * interface number. Both return null for null input, for an object matching none of the four
 * types, and for a wrapper whose IsGeneratedPipeElementValid reports false.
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
    public static class IHostDialogService2ObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }


            // The highest interface number is checked first. For example, an object implementing
            // IHostDialogService5, IHostDialogService3 and IHostDialogService2 becomes an
            // IHostDialogService5GeneratedRemoteObject, and the later branches are never tried for
            // it.
            IHostDialogService5 ituple5 = originalObject as IHostDialogService5;
            if (ituple5 != null)
            {
                IHostDialogService5GeneratedRemoteObject ituple5ProxyObject = new IHostDialogService5GeneratedRemoteObject(ituple5, serviceTypeLibrary);
                if (!ituple5ProxyObject.IsGeneratedPipeElementValid())
                {
                    // An invalid wrapper returns null immediately. The call does not go on to try
                    // IHostDialogService4 or a lower interface.
                    return null;
                }

                return ituple5ProxyObject;
            }


            IHostDialogService4 ituple4 = originalObject as IHostDialogService4;
            if (ituple4 != null)
            {
                IHostDialogService4GeneratedRemoteObject ituple4ProxyObject = new IHostDialogService4GeneratedRemoteObject(ituple4, serviceTypeLibrary);
                if (!ituple4ProxyObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple4ProxyObject;
            }


            IHostDialogService3 ituple3 = originalObject as IHostDialogService3;
            if (ituple3 != null)
            {
                IHostDialogService3GeneratedRemoteObject ituple3ProxyObject = new IHostDialogService3GeneratedRemoteObject(ituple3, serviceTypeLibrary);
                if (!ituple3ProxyObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple3ProxyObject;
            }


            // This is the last candidate. An object implementing only IHostDialogService, or none
            // of these interfaces, falls through to null.
            IHostDialogService2 ituple2 = originalObject as IHostDialogService2;
            if (ituple2 != null)
            {
                IHostDialogService2GeneratedRemoteObject ituple2ProxyObject = new IHostDialogService2GeneratedRemoteObject(ituple2, serviceTypeLibrary);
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


            // The order matches CreateGeneratedRemoteObject, so each remote wrapper type is paired
            // with the adapter of the same number. For example, an
            // IHostDialogService3GeneratedRemoteObject becomes an
            // IHostDialogService3GeneratedAdapter.
            IHostDialogService5GeneratedRemoteObject ituple5;
            ituple5 = originalObject as IHostDialogService5GeneratedRemoteObject;
            if (ituple5 != null)
            {
                IHostDialogService5GeneratedAdapter ituple5IHostDialogService5GeneratedAdapter = new IHostDialogService5GeneratedAdapter(ituple5, serviceTypeLibrary);
                if (!ituple5IHostDialogService5GeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple5IHostDialogService5GeneratedAdapter;
            }
            IHostDialogService4GeneratedRemoteObject ituple4;
            ituple4 = originalObject as IHostDialogService4GeneratedRemoteObject;
            if (ituple4 != null)
            {
                IHostDialogService4GeneratedAdapter ituple4IHostDialogService4GeneratedAdapter = new IHostDialogService4GeneratedAdapter(ituple4, serviceTypeLibrary);
                if (!ituple4IHostDialogService4GeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple4IHostDialogService4GeneratedAdapter;
            }
            IHostDialogService3GeneratedRemoteObject ituple3;
            ituple3 = originalObject as IHostDialogService3GeneratedRemoteObject;
            if (ituple3 != null)
            {
                IHostDialogService3GeneratedAdapter ituple3IHostDialogService3GeneratedAdapter = new IHostDialogService3GeneratedAdapter(ituple3, serviceTypeLibrary);
                if (!ituple3IHostDialogService3GeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple3IHostDialogService3GeneratedAdapter;
            }
            // An IHostDialogServiceGeneratedRemoteObject is not among the accepted types here, so
            // it ends with null.
            IHostDialogService2GeneratedRemoteObject ituple2;
            ituple2 = originalObject as IHostDialogService2GeneratedRemoteObject;
            if (ituple2 != null)
            {
                IHostDialogService2GeneratedAdapter ituple2IHostDialogService2GeneratedAdapter = new IHostDialogService2GeneratedAdapter(ituple2, serviceTypeLibrary);
                if (!ituple2IHostDialogService2GeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple2IHostDialogService2GeneratedAdapter;
            }


            // This is also the result for a plain service implementation, because only remote
            // wrapper types are accepted.
            return null;
        }
    }
}
