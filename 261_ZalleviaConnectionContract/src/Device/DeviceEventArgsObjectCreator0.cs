/*
 * Converts DeviceEventArgs values into the generated remote-object wrapper that crosses the add-in
 * pipeline, and turns such a wrapper back into a generated adapter on the receiving side. The two
 * methods form a pair: the adapter method accepts only what the remote-object method produces.
 * Both return null instead of throwing when the input is null, of the wrong type, or when the
 * newly built wrapper reports itself invalid, so callers must check for null.
 */
namespace Zallevia.Connection.Contract.Scan {
    using System.Runtime.CompilerServices;
    using System.AddIn.Pipeline;
    using System.AddIn.Contract;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Plugin.Contract.Services;
    
    
    public static class DeviceEventArgsObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // The is test matches DeviceEventArgs and any class derived from it, so subclasses are
            // wrapped as the base contract type.
            if ((originalObject is Zallevia.Connection.Contract.Scan.DeviceEventArgs)) {
                Zallevia.Connection.Contract.Scan.DeviceEventArgsGeneratedRemoteObject generatedRemoteObject = new Zallevia.Connection.Contract.Scan.DeviceEventArgsGeneratedRemoteObject(((Zallevia.Connection.Contract.Scan.DeviceEventArgs)(originalObject)), serviceTypeLibrary);
                // A wrapper built around a null base object reports invalid; it is dropped here
                // rather than handed across the boundary.
                if (generatedRemoteObject.IsGeneratedPipeElementValid()) {
                    return generatedRemoteObject;
                }
                else {
                    return null;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Only a DeviceEventArgsGeneratedRemoteObject is accepted; passing a plain DeviceEventArgs
        /// here returns null, so the remote-object step must happen first.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            if ((originalObject is Zallevia.Connection.Contract.Scan.DeviceEventArgsGeneratedRemoteObject)) {
                Zallevia.Connection.Contract.Scan.DeviceEventArgsGeneratedAdapter generatedAdapter = new Zallevia.Connection.Contract.Scan.DeviceEventArgsGeneratedAdapter(((Zallevia.Connection.Contract.Scan.DeviceEventArgsGeneratedRemoteObject)(originalObject)), serviceTypeLibrary);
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
