/*
 * Converts INetworkInterface objects to and from their pipeline form. CreateGeneratedRemoteObject
 * wraps a real interface object for sending; CreateGeneratedAdapter turns a received remote object
 * into an adapter implementing INetworkInterface. NetworkInterfaceEventArgs and its wrappers call
 * these methods on every read of their NetworkInterface property. Null, a mismatched type or a
 * wrapper failing its validity check produce null.
 */
namespace Zallevia.Connection.Contract.Scan {
    using System.Runtime.CompilerServices;
    using System.AddIn.Pipeline;
    using System.AddIn.Contract;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Plugin.Contract.Services;
    
    
    public static class INetworkInterfaceObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // An interface check, so every class implementing INetworkInterface is accepted.
            if ((originalObject is Zallevia.Connection.Contract.Scan.INetworkInterface)) {
                Zallevia.Connection.Contract.Scan.INetworkInterfaceGeneratedRemoteObject generatedRemoteObject = new Zallevia.Connection.Contract.Scan.INetworkInterfaceGeneratedRemoteObject(((Zallevia.Connection.Contract.Scan.INetworkInterface)(originalObject)), serviceTypeLibrary);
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
            // Expects the remote object built above; anything else, including a bare
            // INetworkInterface, returns null.
            if ((originalObject is Zallevia.Connection.Contract.Scan.INetworkInterfaceGeneratedRemoteObject)) {
                Zallevia.Connection.Contract.Scan.INetworkInterfaceGeneratedAdapter generatedAdapter = new Zallevia.Connection.Contract.Scan.INetworkInterfaceGeneratedAdapter(((Zallevia.Connection.Contract.Scan.INetworkInterfaceGeneratedRemoteObject)(originalObject)), serviceTypeLibrary);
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
