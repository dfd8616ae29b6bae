/*
 * Converts between an ICustomDialog2 object and its remote wrapper. CreateGeneratedRemoteObject
 * wraps a local implementation in ICustomDialog2GeneratedRemoteObject, and CreateGeneratedAdapter
 * wraps such a remote object in ICustomDialog2GeneratedAdapter. Both take and return object, and
 * both return null for null input, for input of any other type, and for a wrapper whose
 * IsGeneratedPipeElementValid reports false.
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
    public static class ICustomDialog2ObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }


            // The as cast yields null for an object that does not implement ICustomDialog2, so
            // such input falls through to the final null.
            ICustomDialog2 ituple1 = originalObject as ICustomDialog2;
            if (ituple1 != null)
            {
                ICustomDialog2GeneratedRemoteObject ituple1ProxyObject = new ICustomDialog2GeneratedRemoteObject(ituple1, serviceTypeLibrary);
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


            ICustomDialog2GeneratedRemoteObject ituple1;
            // Only an ICustomDialog2GeneratedRemoteObject, or a subclass of it, is accepted here.
            // Passing the plain ICustomDialog2 implementation returns null.
            ituple1 = originalObject as ICustomDialog2GeneratedRemoteObject;
            if (ituple1 != null)
            {
                ICustomDialog2GeneratedAdapter ituple1ICustomDialog2GeneratedAdapter = new ICustomDialog2GeneratedAdapter(ituple1, serviceTypeLibrary);
                if (!ituple1ICustomDialog2GeneratedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return ituple1ICustomDialog2GeneratedAdapter;
            }


            return null;
        }
    }
}
