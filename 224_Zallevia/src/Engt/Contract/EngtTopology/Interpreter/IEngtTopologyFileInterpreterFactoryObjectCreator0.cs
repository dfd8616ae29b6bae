/*
 * Builds the two ends of the factory's pipeline wrapping from plain objects.
 * CreateGeneratedRemoteObject turns a real IEngtTopologyFileInterpreterFactory into a remote
 * object. CreateGeneratedAdapter turns such a remote object back into an adapter that implements
 * the interface. Both methods return object and signal unusable input by returning null rather
 * than throwing.
 */
namespace Zallevia.Engt.Contract.EngtTopology.Interpreter
{
    using Zallevia.Plugin.Contract.Services;
    
    
    public static class IEngtTopologyFileInterpreterFactoryObjectCreator0 {
        
        /// <summary>
        /// Returns null for null input, for an object not implementing
        /// IEngtTopologyFileInterpreterFactory, or when the new remote object reports itself
        /// invalid; for example, a string argument fails the as-cast and yields null.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            global::Zallevia.Engt.Contract.EngtTopology.Interpreter.IEngtTopologyFileInterpreterFactory castedInstance53f71223_9720_41cb_85fb_f7b7010f14fc = (originalObject as global::Zallevia.Engt.Contract.EngtTopology.Interpreter.IEngtTopologyFileInterpreterFactory);
            if ((castedInstance53f71223_9720_41cb_85fb_f7b7010f14fc != null)) {
                IEngtTopologyFileInterpreterFactoryGeneratedRemoteObject functionResult53f71223_9720_41cb_85fb_f7b7010f14fc = new IEngtTopologyFileInterpreterFactoryGeneratedRemoteObject(castedInstance53f71223_9720_41cb_85fb_f7b7010f14fc, serviceTypeLibrary);
                // After a successful cast the wrapped factory is non-null, and validity only
                // checks that field, so this branch passes and the remote object is returned.
                if ((functionResult53f71223_9720_41cb_85fb_f7b7010f14fc.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return functionResult53f71223_9720_41cb_85fb_f7b7010f14fc;
            }
            return null;
        }
        
        /// <summary>
        /// Accepts only IEngtTopologyFileInterpreterFactoryGeneratedRemoteObject instances, such as
        /// one returned by CreateGeneratedRemoteObject. Any other input, including a bare
        /// IEngtTopologyFileInterpreterFactory, yields null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            global::Zallevia.Engt.Contract.EngtTopology.Interpreter.IEngtTopologyFileInterpreterFactoryGeneratedRemoteObject castedInstance8ab3ab9f_da88_4dfa_bf3b_1ac4a8e58efd = (originalObject as IEngtTopologyFileInterpreterFactoryGeneratedRemoteObject);
            if ((castedInstance8ab3ab9f_da88_4dfa_bf3b_1ac4a8e58efd != null)) {
                // The adapter constructor acquires a lifetime token on the remote object, so a
                // returned adapter keeps it alive until Destroy or finalization releases the
                // handle.
                IEngtTopologyFileInterpreterFactoryGeneratedAdapter functionResult8ab3ab9f_da88_4dfa_bf3b_1ac4a8e58efd = new IEngtTopologyFileInterpreterFactoryGeneratedAdapter(castedInstance8ab3ab9f_da88_4dfa_bf3b_1ac4a8e58efd, serviceTypeLibrary);
                if ((functionResult8ab3ab9f_da88_4dfa_bf3b_1ac4a8e58efd.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return functionResult8ab3ab9f_da88_4dfa_bf3b_1ac4a8e58efd;
            }
            return null;
        }
    }
}
