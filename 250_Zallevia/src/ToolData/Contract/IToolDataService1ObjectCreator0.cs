/*
 * Wraps an object in a generated wrapper chosen by its runtime type. CreateGeneratedRemoteObject
 * turns an IToolDataService2 or IToolDataService1 into the matching generated remote object, and
 * CreateGeneratedAdapter turns such a remote object into the matching generated adapter, so the
 * two are used one after the other. Both methods test the types in a fixed order, build a wrapper
 * for the first match with the given ServiceTypeLibrary, and return it only if
 * IsGeneratedPipeElementValid reports true. Null input, an unmatched type or a failed check all
 * yield null.
 */
namespace Zallevia.ToolData.Contract {
    
    
    /// <summary>
    /// Helper class to create generated objects.
    /// </summary>
    public static class IToolDataService1ObjectCreator0 {
        
        /// <summary>
        /// Creates a generated remote object from a original object or null if no matching generated remote object is available.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // IToolDataService2 is tested first, so an object that implements both interfaces gets
            // the IToolDataService2 wrapper and never reaches the IToolDataService1 branch.
            IToolDataService2 originalObject3_18 = (originalObject as IToolDataService2);
            if ((originalObject3_18 != null)) {
                IToolDataService2GeneratedRemoteObject if10_19 = new IToolDataService2GeneratedRemoteObject(originalObject3_18, serviceTypeLibrary);
                // A failed check ends the call with null at once; the IToolDataService1 branch is
                // not tried as a fallback, even if the object also implements that interface.
                if ((if10_19.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return if10_19;
            }
            IToolDataService1 originalObject4_21 = (originalObject as IToolDataService1);
            if ((originalObject4_21 != null)) {
                IToolDataService1GeneratedRemoteObject if11_22 = new IToolDataService1GeneratedRemoteObject(originalObject4_21, serviceTypeLibrary);
                if ((if11_22.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return if11_22;
            }
            // Reached by any object that implements neither interface, for example a plain string.
            return null;
        }
        
        /// <summary>
        /// Creates a generated adapter from a original object or null if no matching generated adapter is available.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // Matches on the generated remote object classes, not on the interfaces, so an object
            // that is only an original service object matches nothing here and yields null.
            IToolDataService2GeneratedRemoteObject originalObject3_20 = (originalObject as IToolDataService2GeneratedRemoteObject);
            if ((originalObject3_20 != null)) {
                IToolDataService2GeneratedAdapter if12_24 = new IToolDataService2GeneratedAdapter(originalObject3_20, serviceTypeLibrary);
                if ((if12_24.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return if12_24;
            }
            IToolDataService1GeneratedRemoteObject originalObject4_23 = (originalObject as IToolDataService1GeneratedRemoteObject);
            if ((originalObject4_23 != null)) {
                IToolDataService1GeneratedAdapter if13_25 = new IToolDataService1GeneratedAdapter(originalObject4_23, serviceTypeLibrary);
                if ((if13_25.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return if13_25;
            }
            return null;
        }
    }
}
