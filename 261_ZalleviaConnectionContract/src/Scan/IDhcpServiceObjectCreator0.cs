/*
 * Wraps an IDhcpService as a generated remote object so it can be passed through the add-in
 * pipeline, and rebuilds a generated adapter from that remote object on the receiving side. Both
 * directions return null for null input, for an object of another type, or when the created
 * wrapper fails its validity check.
 */
namespace Zallevia.Connection.Contract.Scan {
    using System.Runtime.CompilerServices;
    using System.AddIn.Pipeline;
    using System.AddIn.Contract;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Plugin.Contract.Services;
    
    
    public static class IDhcpServiceObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // Any implementer of IDhcpService passes this test.
            if ((originalObject is Zallevia.Connection.Contract.Scan.IDhcpService)) {
                Zallevia.Connection.Contract.Scan.IDhcpServiceGeneratedRemoteObject generatedRemoteObject = new Zallevia.Connection.Contract.Scan.IDhcpServiceGeneratedRemoteObject(((Zallevia.Connection.Contract.Scan.IDhcpService)(originalObject)), serviceTypeLibrary);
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
            // A raw IDhcpService is not a remote object and so returns null here; callers must
            // convert it with CreateGeneratedRemoteObject first.
            if ((originalObject is Zallevia.Connection.Contract.Scan.IDhcpServiceGeneratedRemoteObject)) {
                Zallevia.Connection.Contract.Scan.IDhcpServiceGeneratedAdapter generatedAdapter = new Zallevia.Connection.Contract.Scan.IDhcpServiceGeneratedAdapter(((Zallevia.Connection.Contract.Scan.IDhcpServiceGeneratedRemoteObject)(originalObject)), serviceTypeLibrary);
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
