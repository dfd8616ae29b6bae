/*
 * Maps an IDeviceScanService to its generated remote object for crossing the add-in boundary, and
 * maps that remote object to a generated adapter on the far side. Each method checks for null,
 * then for the exact expected type, then asks the new wrapper whether it is valid. Any failed step
 * returns null, which callers must handle because nothing is thrown.
 */
namespace Zallevia.Connection.Contract.Scan {
    using System.Runtime.CompilerServices;
    using System.AddIn.Pipeline;
    using System.AddIn.Contract;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Plugin.Contract.Services;
    
    
    public static class IDeviceScanServiceObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // The global:: prefix resolves the type from the root namespace, so a nested namespace
            // of the same name cannot shadow it; the test itself matches any implementer of the
            // interface.
            if ((originalObject is global::Zallevia.Connection.Contract.Scan.IDeviceScanService)) {
                global::Zallevia.Connection.Contract.Scan.IDeviceScanServiceGeneratedRemoteObject generatedRemoteObject = new global::Zallevia.Connection.Contract.Scan.IDeviceScanServiceGeneratedRemoteObject(((global::Zallevia.Connection.Contract.Scan.IDeviceScanService)(originalObject)), serviceTypeLibrary);
                // An invalid wrapper, for example one around a null service, is discarded rather
                // than returned.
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
            // Accepts only the remote-object type made by the method above; the original service
            // object returns null here.
            if ((originalObject is Zallevia.Connection.Contract.Scan.IDeviceScanServiceGeneratedRemoteObject)) {
                Zallevia.Connection.Contract.Scan.IDeviceScanServiceGeneratedAdapter generatedAdapter = new Zallevia.Connection.Contract.Scan.IDeviceScanServiceGeneratedAdapter(((Zallevia.Connection.Contract.Scan.IDeviceScanServiceGeneratedRemoteObject)(originalObject)), serviceTypeLibrary);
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
