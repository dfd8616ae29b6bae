/*
 * Wraps an object for the add-in pipeline, or unwraps such a wrapper into an adapter, by taking
 * the first matching type from a fixed list of four. CreateGeneratedRemoteObject tests the input
 * against ICdsDeviceObject2, ICdsDeviceObject, ICdsObject and ICast in that order and builds the
 * matching RemoteObject. CreateGeneratedAdapter tests for the four corresponding RemoteObject
 * classes in the same order and builds the matching Adapter. Both return null for null input or
 * when nothing matches.
 */
namespace Zallevia.CoDeSys.Contract {
    public static class ICastObjectCreator0 {
        /// <summary>
        /// The first successful cast wins, so the order decides the wrapper. An object implementing
        /// both ICdsDeviceObject and ICdsObject gets an ICdsDeviceObjectGeneratedRemoteObject,
        /// while one implementing only ICast gets an ICastGeneratedRemoteObject. Reordering the
        /// checks changes which wrapper, and so which contract, the other side receives.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            Zallevia.CoDeSys.Contract.ICdsDeviceObject2 ICdsDeviceObject2 = (originalObject as Zallevia.CoDeSys.Contract.ICdsDeviceObject2);
            if ((ICdsDeviceObject2 != null)) {
                Zallevia.CoDeSys.Contract.ICdsDeviceObject2GeneratedRemoteObject generatedRemoteObject = new Zallevia.CoDeSys.Contract.ICdsDeviceObject2GeneratedRemoteObject(ICdsDeviceObject2, serviceTypeLibrary);
                // A wrapper that fails its validity check ends the search with null; the later,
                // broader types are not tried.
                if ((generatedRemoteObject.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return generatedRemoteObject;
            }
            Zallevia.CoDeSys.Contract.ICdsDeviceObject ICdsDeviceObject = (originalObject as Zallevia.CoDeSys.Contract.ICdsDeviceObject);
            if ((ICdsDeviceObject != null)) {
                Zallevia.CoDeSys.Contract.ICdsDeviceObjectGeneratedRemoteObject generatedRemoteObject = new Zallevia.CoDeSys.Contract.ICdsDeviceObjectGeneratedRemoteObject(ICdsDeviceObject, serviceTypeLibrary);
                if ((generatedRemoteObject.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return generatedRemoteObject;
            }
            Zallevia.CoDeSys.Contract.ICdsObject ICdsObject = (originalObject as Zallevia.CoDeSys.Contract.ICdsObject);
            if ((ICdsObject != null)) {
                Zallevia.CoDeSys.Contract.ICdsObjectGeneratedRemoteObject generatedRemoteObject = new Zallevia.CoDeSys.Contract.ICdsObjectGeneratedRemoteObject(ICdsObject, serviceTypeLibrary);
                if ((generatedRemoteObject.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return generatedRemoteObject;
            }
            // ICast comes from Zallevia.Common.Contract and is the last fallback before null.
            Zallevia.Common.Contract.ICast ICast = (originalObject as Zallevia.Common.Contract.ICast);
            if ((ICast != null)) {
                Zallevia.CoDeSys.Contract.ICastGeneratedRemoteObject generatedRemoteObject = new Zallevia.CoDeSys.Contract.ICastGeneratedRemoteObject(ICast, serviceTypeLibrary);
                if ((generatedRemoteObject.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return generatedRemoteObject;
            }
            return null;
        }
        
        /// <summary>
        /// Dispatches on the concrete RemoteObject class, so a RemoteObject from
        /// CreateGeneratedRemoteObject maps back to the adapter of the same kind. Any other object,
        /// including a plain unwrapped ICdsObject, gives null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            Zallevia.CoDeSys.Contract.ICdsDeviceObject2GeneratedRemoteObject ICdsDeviceObject2GeneratedRemoteObject = (originalObject as Zallevia.CoDeSys.Contract.ICdsDeviceObject2GeneratedRemoteObject);
            if ((ICdsDeviceObject2GeneratedRemoteObject != null)) {
                Zallevia.CoDeSys.Contract.ICdsDeviceObject2GeneratedAdapter generatedAdapter = new Zallevia.CoDeSys.Contract.ICdsDeviceObject2GeneratedAdapter(ICdsDeviceObject2GeneratedRemoteObject, serviceTypeLibrary);
                // As in the other direction, a failed validity check returns null at once instead
                // of trying the next type.
                if ((generatedAdapter.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return generatedAdapter;
            }
            Zallevia.CoDeSys.Contract.ICdsDeviceObjectGeneratedRemoteObject ICdsDeviceObjectGeneratedRemoteObject = (originalObject as Zallevia.CoDeSys.Contract.ICdsDeviceObjectGeneratedRemoteObject);
            if ((ICdsDeviceObjectGeneratedRemoteObject != null)) {
                Zallevia.CoDeSys.Contract.ICdsDeviceObjectGeneratedAdapter generatedAdapter = new Zallevia.CoDeSys.Contract.ICdsDeviceObjectGeneratedAdapter(ICdsDeviceObjectGeneratedRemoteObject, serviceTypeLibrary);
                if ((generatedAdapter.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return generatedAdapter;
            }
            Zallevia.CoDeSys.Contract.ICdsObjectGeneratedRemoteObject ICdsObjectGeneratedRemoteObject = (originalObject as Zallevia.CoDeSys.Contract.ICdsObjectGeneratedRemoteObject);
            if ((ICdsObjectGeneratedRemoteObject != null)) {
                Zallevia.CoDeSys.Contract.ICdsObjectGeneratedAdapter generatedAdapter = new Zallevia.CoDeSys.Contract.ICdsObjectGeneratedAdapter(ICdsObjectGeneratedRemoteObject, serviceTypeLibrary);
                if ((generatedAdapter.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return generatedAdapter;
            }
            Zallevia.CoDeSys.Contract.ICastGeneratedRemoteObject ICastGeneratedRemoteObject = (originalObject as Zallevia.CoDeSys.Contract.ICastGeneratedRemoteObject);
            if ((ICastGeneratedRemoteObject != null)) {
                Zallevia.CoDeSys.Contract.ICastGeneratedAdapter generatedAdapter = new Zallevia.CoDeSys.Contract.ICastGeneratedAdapter(ICastGeneratedRemoteObject, serviceTypeLibrary);
                if ((generatedAdapter.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return generatedAdapter;
            }
            return null;
        }
    }
}
