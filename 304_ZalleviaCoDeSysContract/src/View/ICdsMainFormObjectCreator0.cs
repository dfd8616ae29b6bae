/*
 * Builds the generated remote object or adapter for a main form, checking ICdsMainForm1 before
 * ICdsMainForm. CreateGeneratedRemoteObject wraps the first interface that matches.
 * CreateGeneratedAdapter maps the resulting remote object to its adapter, so the two methods are
 * used in that order. Both hand the caller's ServiceTypeLibrary to each wrapper. Null means a null
 * input, an unmatched type, or a wrapper that reported itself invalid.
 */
#pragma warning disable 1591
namespace Zallevia.CoDeSys.Contract.View {
    
    
    public static class ICdsMainFormObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // ICdsMainForm1 comes first, so an object that implements both interfaces gets the
            // ICdsMainForm1 wrapper rather than the ICdsMainForm one.
            ICdsMainForm1 castedObject_ICdsMainForm1 = (originalObject as ICdsMainForm1);
            if ((castedObject_ICdsMainForm1 != null)) {
                ICdsMainForm1GeneratedRemoteObject result = new ICdsMainForm1GeneratedRemoteObject(castedObject_ICdsMainForm1, serviceTypeLibrary);
                // An invalid ICdsMainForm1 wrapper returns null without retrying the object as a
                // plain ICdsMainForm.
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            ICdsMainForm castedObject_ICdsMainForm = (originalObject as ICdsMainForm);
            if ((castedObject_ICdsMainForm != null)) {
                ICdsMainFormGeneratedRemoteObject result = new ICdsMainFormGeneratedRemoteObject(castedObject_ICdsMainForm, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            return null;
        }
        
        public static object CreateGeneratedAdapter(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // The order mirrors the first method, so each remote-object class gets the adapter for
            // the same form.
            ICdsMainForm1GeneratedRemoteObject castedObject_RemoteObject = (originalObject as ICdsMainForm1GeneratedRemoteObject);
            if ((castedObject_RemoteObject != null)) {
                ICdsMainForm1GeneratedAdapter result = new ICdsMainForm1GeneratedAdapter(castedObject_RemoteObject, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            ICdsMainFormGeneratedRemoteObject castedObject_RemoteObject0 = (originalObject as ICdsMainFormGeneratedRemoteObject);
            if ((castedObject_RemoteObject0 != null)) {
                ICdsMainFormGeneratedAdapter result = new ICdsMainFormGeneratedAdapter(castedObject_RemoteObject0, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            // Reached for a non-null input that is neither remote-object class.
            return null;
        }
    }
}
#pragma warning restore 1591
