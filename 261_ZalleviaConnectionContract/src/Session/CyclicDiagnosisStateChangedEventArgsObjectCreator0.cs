/*
 * Converts CyclicDiagnosisStateChangedEventArgs to its generated remote-object form for the add-in
 * pipeline and converts that form back into a generated adapter on the receiving side. The adapter
 * method accepts only objects produced by the remote-object method. Both return null instead of
 * throwing for null input, for an object of another type, or when the newly built wrapper fails
 * IsGeneratedPipeElementValid, so every caller has to check for null.
 */
namespace Zallevia.Connection.Contract.Scan {
    using System.Runtime.CompilerServices;
    using System.AddIn.Pipeline;
    using System.AddIn.Contract;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Plugin.Contract.Services;
    
    
    public static class CyclicDiagnosisStateChangedEventArgsObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // Derived event-args classes also pass this test and are wrapped as the base contract
            // type.
            if ((originalObject is Zallevia.Connection.Contract.Scan.CyclicDiagnosisStateChangedEventArgs)) {
                Zallevia.Connection.Contract.Scan.CyclicDiagnosisStateChangedEventArgsGeneratedRemoteObject generatedRemoteObject = new Zallevia.Connection.Contract.Scan.CyclicDiagnosisStateChangedEventArgsGeneratedRemoteObject(((Zallevia.Connection.Contract.Scan.CyclicDiagnosisStateChangedEventArgs)(originalObject)), serviceTypeLibrary);
                // A wrapper whose validity check fails, for example one around a null base object,
                // is discarded here rather than sent across.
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
            // Only the generated remote object matches; an unwrapped
            // CyclicDiagnosisStateChangedEventArgs returns null, so wrapping must happen before
            // this call.
            if ((originalObject is Zallevia.Connection.Contract.Scan.CyclicDiagnosisStateChangedEventArgsGeneratedRemoteObject)) {
                Zallevia.Connection.Contract.Scan.CyclicDiagnosisStateChangedEventArgsGeneratedAdapter generatedAdapter = new Zallevia.Connection.Contract.Scan.CyclicDiagnosisStateChangedEventArgsGeneratedAdapter(((Zallevia.Connection.Contract.Scan.CyclicDiagnosisStateChangedEventArgsGeneratedRemoteObject)(originalObject)), serviceTypeLibrary);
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
