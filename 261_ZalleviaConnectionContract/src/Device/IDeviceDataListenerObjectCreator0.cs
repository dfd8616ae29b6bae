/*
 * Wraps an IDeviceDataListener for transport across the add-in pipeline and unwraps the
 * transported form into an adapter that again implements IDeviceDataListener.
 * CreateGeneratedRemoteObject is used on the side that owns the listener, and
 * CreateGeneratedAdapter on the side that receives the remote object. Null input, a type mismatch
 * or a wrapper whose validity check fails all yield null, so no exception signals a wrong
 * argument.
 */
namespace Zallevia.Connection.Contract.Scan {
    using System.Runtime.CompilerServices;
    using System.AddIn.Pipeline;
    using System.AddIn.Contract;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Plugin.Contract.Services;
    
    
    public static class IDeviceDataListenerObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // This is an interface test, so any class implementing IDeviceDataListener is wrapped
            // the same way.
            if ((originalObject is Zallevia.Connection.Contract.Scan.IDeviceDataListener)) {
                Zallevia.Connection.Contract.Scan.IDeviceDataListenerGeneratedRemoteObject generatedRemoteObject = new Zallevia.Connection.Contract.Scan.IDeviceDataListenerGeneratedRemoteObject(((Zallevia.Connection.Contract.Scan.IDeviceDataListener)(originalObject)), serviceTypeLibrary);
                if (generatedRemoteObject.IsGeneratedPipeElementValid()) {
                    return generatedRemoteObject;
                }
                else {
                    return null;
                }
            }
            return null;
        }
        
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // The input must already be the generated remote object; a listener that was never
            // wrapped does not match and returns null.
            if ((originalObject is Zallevia.Connection.Contract.Scan.IDeviceDataListenerGeneratedRemoteObject)) {
                Zallevia.Connection.Contract.Scan.IDeviceDataListenerGeneratedAdapter generatedAdapter = new Zallevia.Connection.Contract.Scan.IDeviceDataListenerGeneratedAdapter(((Zallevia.Connection.Contract.Scan.IDeviceDataListenerGeneratedRemoteObject)(originalObject)), serviceTypeLibrary);
                if (generatedAdapter.IsGeneratedPipeElementValid()) {
                    return generatedAdapter;
                }
                else {
                    return null;
                }
            }
            return null;
        }
    }
}
