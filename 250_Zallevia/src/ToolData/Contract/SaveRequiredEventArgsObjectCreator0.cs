namespace Zallevia.ToolData.Contract {
    
    
    /// <summary>
    /// Helper class to create generated objects.
    /// </summary>
    public static class SaveRequiredEventArgsObjectCreator0 {
        
        /// <summary>
        /// Creates a generated remote object from a original object or null if no matching generated remote object is available.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // Only SaveRequiredEventArgs instances are wrapped; other event argument types give
            // null.
            SaveRequiredEventArgs originalObject3_32 = (originalObject as SaveRequiredEventArgs);
            if ((originalObject3_32 != null)) {
                SaveRequiredEventArgsGeneratedRemoteObject if18_33 = new SaveRequiredEventArgsGeneratedRemoteObject(originalObject3_32, serviceTypeLibrary);
                // The wrapper is built before validation, and one that is not valid is discarded
                // with null.
                if ((if18_33.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return if18_33;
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
            // Adapts only the generated remote object, so the original event arguments must first
            // go through CreateGeneratedRemoteObject.
            SaveRequiredEventArgsGeneratedRemoteObject originalObject3_34 = (originalObject as SaveRequiredEventArgsGeneratedRemoteObject);
            if ((originalObject3_34 != null)) {
                SaveRequiredEventArgsGeneratedAdapter if19_35 = new SaveRequiredEventArgsGeneratedAdapter(originalObject3_34, serviceTypeLibrary);
                // Null here means either validation failed or the input was the wrong type.
                if ((if19_35.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return if19_35;
            }
            return null;
        }
    }
}
