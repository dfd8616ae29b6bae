/*
 * Converts between host dialog service objects and their remote wrappers, accepting
 * IHostDialogService5, 4, 3, 2 and IHostDialogService, tried in that order.
 * CreateGeneratedRemoteObject wraps a local implementation in the GeneratedRemoteObject of the
 * first interface it matches. CreateGeneratedAdapter turns one of those five remote wrapper types
 * into the GeneratedAdapter of the same interface. Both return null for null input, for an object
 * matching none of the five types, and for a wrapper whose IsGeneratedPipeElementValid reports
 * false.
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
    public static class IHostDialogServiceObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }


            // The highest number is tried first. For example, an object implementing
            // IHostDialogService4 and IHostDialogService becomes an
            // IHostDialogService4GeneratedRemoteObject, because the IHostDialogService5 cast fails
            // and the IHostDialogService4 cast succeeds before IHostDialogService is checked.
            IHostDialogService5 ituple6 = originalObject as IHostDialogService5;
            if (ituple6 != null)
            {
                IHostDialogService5GeneratedRemoteObject ituple6ProxyObject = new IHostDialogService5GeneratedRemoteObject(ituple6, serviceTypeLibrary);
                if (!ituple6ProxyObject.IsGeneratedPipeElementValid())
                {
                    // An invalid wrapper ends the call with null. None of the lower interfaces is
                    // tried afterwards.
                    return null;
                }

                return ituple6ProxyObject;
            }


            IHostDialogService4 ituple5 = originalObject as IHostDialogService4;
            if (ituple5 != null)
            {
                IHostDialogService4GeneratedRemoteObject ituple5ProxyObject = new IHostDialogService4GeneratedRemoteObject(ituple5, serviceTypeLibrary);
                if (!ituple5ProxyObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple5ProxyObject;
            }


            IHostDialogService3 ituple4 = originalObject as IHostDialogService3;
            if (ituple4 != null)
            {
                IHostDialogService3GeneratedRemoteObject ituple4ProxyObject = new IHostDialogService3GeneratedRemoteObject(ituple4, serviceTypeLibrary);
                if (!ituple4ProxyObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple4ProxyObject;
            }


            IHostDialogService2 ituple3 = originalObject as IHostDialogService2;
            if (ituple3 != null)
            {
                IHostDialogService2GeneratedRemoteObject ituple3ProxyObject = new IHostDialogService2GeneratedRemoteObject(ituple3, serviceTypeLibrary);
                if (!ituple3ProxyObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple3ProxyObject;
            }


            // This is the last candidate. It is reached only by objects that implement
            // IHostDialogService but none of IHostDialogService5, 4, 3 or 2.
            IHostDialogService ituple2 = originalObject as IHostDialogService;
            if (ituple2 != null)
            {
                IHostDialogServiceGeneratedRemoteObject ituple2ProxyObject = new IHostDialogServiceGeneratedRemoteObject(ituple2, serviceTypeLibrary);
                if (!ituple2ProxyObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple2ProxyObject;
            }


            // The input implements none of the five host dialog service interfaces.
            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }


            // The checks follow the same order as CreateGeneratedRemoteObject, so each of the five
            // remote wrapper types is paired with the adapter of the same interface. For example,
            // an IHostDialogService2GeneratedRemoteObject becomes an
            // IHostDialogService2GeneratedAdapter.
            IHostDialogService5GeneratedRemoteObject ituple6;
            ituple6 = originalObject as IHostDialogService5GeneratedRemoteObject;
            if (ituple6 != null)
            {
                IHostDialogService5GeneratedAdapter ituple6IHostDialogService5GeneratedAdapter = new IHostDialogService5GeneratedAdapter(ituple6, serviceTypeLibrary);
                if (!ituple6IHostDialogService5GeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple6IHostDialogService5GeneratedAdapter;
            }
            IHostDialogService4GeneratedRemoteObject ituple5;
            ituple5 = originalObject as IHostDialogService4GeneratedRemoteObject;
            if (ituple5 != null)
            {
                IHostDialogService4GeneratedAdapter ituple5IHostDialogService4GeneratedAdapter = new IHostDialogService4GeneratedAdapter(ituple5, serviceTypeLibrary);
                if (!ituple5IHostDialogService4GeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple5IHostDialogService4GeneratedAdapter;
            }
            IHostDialogService3GeneratedRemoteObject ituple4;
            ituple4 = originalObject as IHostDialogService3GeneratedRemoteObject;
            if (ituple4 != null)
            {
                IHostDialogService3GeneratedAdapter ituple4IHostDialogService3GeneratedAdapter = new IHostDialogService3GeneratedAdapter(ituple4, serviceTypeLibrary);
                if (!ituple4IHostDialogService3GeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple4IHostDialogService3GeneratedAdapter;
            }
            IHostDialogService2GeneratedRemoteObject ituple3;
            ituple3 = originalObject as IHostDialogService2GeneratedRemoteObject;
            if (ituple3 != null)
            {
                IHostDialogService2GeneratedAdapter ituple3IHostDialogService2GeneratedAdapter = new IHostDialogService2GeneratedAdapter(ituple3, serviceTypeLibrary);
                if (!ituple3IHostDialogService2GeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple3IHostDialogService2GeneratedAdapter;
            }
            // This is reached only when the input is none of the numbered remote wrapper types.
            IHostDialogServiceGeneratedRemoteObject ituple2;
            ituple2 = originalObject as IHostDialogServiceGeneratedRemoteObject;
            if (ituple2 != null)
            {
                IHostDialogServiceGeneratedAdapter ituple2IHostDialogServiceGeneratedAdapter = new IHostDialogServiceGeneratedAdapter(ituple2, serviceTypeLibrary);
                if (!ituple2IHostDialogServiceGeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple2IHostDialogServiceGeneratedAdapter;
            }


            // A plain service implementation also ends here, because only remote wrapper types are
            // accepted.
            return null;
        }
    }
}
