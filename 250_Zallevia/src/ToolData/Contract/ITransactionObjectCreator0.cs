namespace Zallevia.ToolData.Contract {
    
    
    /// <summary>
    /// Helper class to create generated objects.
    /// </summary>
    public static class ITransactionObjectCreator0 {
        
        /// <summary>
        /// Creates a generated remote object from a original object or null if no matching generated remote object is available.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // Only ITransaction instances are wrapped; any other object, like null input, produces
            // null.
            ITransaction originalObject3_10 = (originalObject as ITransaction);
            if ((originalObject3_10 != null)) {
                ITransactionGeneratedRemoteObject if16_11 = new ITransactionGeneratedRemoteObject(originalObject3_10, serviceTypeLibrary);
                // Callers cannot tell an invalid wrapper from a non-matching input, as both return
                // null.
                if ((if16_11.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return if16_11;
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
            // Expects the remote object from CreateGeneratedRemoteObject; a raw ITransaction
            // yields null here.
            ITransactionGeneratedRemoteObject originalObject3_12 = (originalObject as ITransactionGeneratedRemoteObject);
            if ((originalObject3_12 != null)) {
                ITransactionGeneratedAdapter if17_30 = new ITransactionGeneratedAdapter(originalObject3_12, serviceTypeLibrary);
                // An adapter that fails validation is dropped and null returned.
                if ((if17_30.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return if17_30;
            }
            return null;
        }
    }
}
