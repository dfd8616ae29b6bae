namespace Zallevia.ToolData.Contract {
    
    
    /// <summary>
    /// Helper class to create generated objects.
    /// </summary>
    public static class IToolDataService2ObjectCreator0 {
        
        /// <summary>
        /// Creates a generated remote object from a original object or null if no matching generated remote object is available.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // Only IToolDataService2 is accepted; objects implementing only older versions get
            // null, since there is no lower version to fall back to.
            IToolDataService2 originalObject3_6 = (originalObject as IToolDataService2);
            if ((originalObject3_6 != null)) {
                IToolDataService2GeneratedRemoteObject if14_7 = new IToolDataService2GeneratedRemoteObject(originalObject3_6, serviceTypeLibrary);
                // An invalid wrapper is discarded and null is returned, so callers must check for
                // null either way.
                if ((if14_7.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return if14_7;
            }
            return null;
        }
        
        /// <summary>
        /// Creates a generated adapter from a original object or null if no matching generated adapter is available.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // Takes the remote object built by CreateGeneratedRemoteObject; passing the original
            // service gives null.
            IToolDataService2GeneratedRemoteObject originalObject3_8 = (originalObject as IToolDataService2GeneratedRemoteObject);
            if ((originalObject3_8 != null)) {
                IToolDataService2GeneratedAdapter if15_27 = new IToolDataService2GeneratedAdapter(originalObject3_8, serviceTypeLibrary);
                // A wrapper that fails validation is not returned.
                if ((if15_27.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return if15_27;
            }
            return null;
        }
    }
}
