/*
 * Builds a generated wrapper for an object chosen from its runtime type, covering
 * IToolDataService2, IToolDataService1 and IToolDataService in that order of priority.
 * CreateGeneratedRemoteObject wraps an original service object in a generated remote object, and
 * CreateGeneratedAdapter takes one of those remote objects and wraps it in the matching generated
 * adapter. Each branch constructs its wrapper with the given ServiceTypeLibrary and returns it
 * only when IsGeneratedPipeElementValid reports true. Null input, an unmatched type or a failed
 * check all give null.
 */
namespace Zallevia.ToolData.Contract {
    
    
    /// <summary>
    /// Helper class to create generated objects.
    /// </summary>
    public static class IToolDataServiceObjectCreator0 {
        
        /// <summary>
        /// Creates a generated remote object from a original object or null if no matching generated remote object is available.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // Order decides the result when an object implements several of these interfaces: one
            // that is both IToolDataService2 and IToolDataService yields an IToolDataService2
            // remote object, never the IToolDataService one.
            IToolDataService2 originalObject3_41 = (originalObject as IToolDataService2);
            if ((originalObject3_41 != null)) {
                IToolDataService2GeneratedRemoteObject if4_42 = new IToolDataService2GeneratedRemoteObject(originalObject3_41, serviceTypeLibrary);
                // Returning here means a rejected wrapper ends the call with null; the later
                // branches are not attempted, even if the object also implements IToolDataService1
                // or IToolDataService.
                if ((if4_42.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return if4_42;
            }
            IToolDataService1 originalObject4_44 = (originalObject as IToolDataService1);
            if ((originalObject4_44 != null)) {
                IToolDataService1GeneratedRemoteObject if5_45 = new IToolDataService1GeneratedRemoteObject(originalObject4_44, serviceTypeLibrary);
                if ((if5_45.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return if5_45;
            }
            // Reached only when the object implements neither IToolDataService2 nor
            // IToolDataService1.
            IToolDataService originalObject5_47 = (originalObject as IToolDataService);
            if ((originalObject5_47 != null)) {
                IToolDataServiceGeneratedRemoteObject if6_48 = new IToolDataServiceGeneratedRemoteObject(originalObject5_47, serviceTypeLibrary);
                if ((if6_48.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return if6_48;
            }
            // For example, a string or any other object unrelated to these interfaces falls
            // through all three casts to here.
            return null;
        }
        
        /// <summary>
        /// Creates a generated adapter from a original object or null if no matching generated adapter is available.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // Tests the concrete remote object classes in the same order as
            // CreateGeneratedRemoteObject, so an object that is only an original service object
            // matches nothing and yields null.
            IToolDataService2GeneratedRemoteObject originalObject3_43 = (originalObject as IToolDataService2GeneratedRemoteObject);
            if ((originalObject3_43 != null)) {
                IToolDataService2GeneratedAdapter if7_50 = new IToolDataService2GeneratedAdapter(originalObject3_43, serviceTypeLibrary);
                if ((if7_50.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return if7_50;
            }
            IToolDataService1GeneratedRemoteObject originalObject4_46 = (originalObject as IToolDataService1GeneratedRemoteObject);
            if ((originalObject4_46 != null)) {
                IToolDataService1GeneratedAdapter if8_51 = new IToolDataService1GeneratedAdapter(originalObject4_46, serviceTypeLibrary);
                if ((if8_51.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return if8_51;
            }
            // Reached only when the object is neither of the two numbered remote object classes;
            // as above, a failed validity check gives null rather than a fallback.
            IToolDataServiceGeneratedRemoteObject originalObject5_49 = (originalObject as IToolDataServiceGeneratedRemoteObject);
            if ((originalObject5_49 != null)) {
                IToolDataServiceGeneratedAdapter if9_52 = new IToolDataServiceGeneratedAdapter(originalObject5_49, serviceTypeLibrary);
                if ((if9_52.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return if9_52;
            }
            return null;
        }
    }
}
