/*
 * Converts between a plain IEngtTopologyFileInterpreter and the two pipeline wrappers around it.
 * The factory remote object calls CreateGeneratedRemoteObject to wrap an interpreter it has just
 * created. The factory adapter calls CreateGeneratedAdapter to turn the returned remote object
 * into an IEngtTopologyFileInterpreter. Neither method throws on bad input; each reports it by
 * returning null.
 */
namespace Zallevia.Engt.Contract.EngtTopology.Interpreter
{
    using Zallevia.Plugin.Contract.Services;
    
    
    public static class IEngtTopologyFileInterpreterObjectCreator0 {
        
        /// <summary>
        /// Returns a new remote object only when the input implements IEngtTopologyFileInterpreter;
        /// null input or any other type yields null.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            global::Zallevia.Engt.Contract.EngtTopology.Interpreter.IEngtTopologyFileInterpreter castedInstancefuncaca64579_527b_4b47_b826_3e234bcdb1ae = (originalObject as global::Zallevia.Engt.Contract.EngtTopology.Interpreter.IEngtTopologyFileInterpreter);
            if ((castedInstancefuncaca64579_527b_4b47_b826_3e234bcdb1ae != null)) {
                IEngtTopologyFileInterpreterGeneratedRemoteObject functionResultfuncaca64579_527b_4b47_b826_3e234bcdb1ae = new IEngtTopologyFileInterpreterGeneratedRemoteObject(castedInstancefuncaca64579_527b_4b47_b826_3e234bcdb1ae, serviceTypeLibrary);
                // The cast result is non-null here, so the wrapper's validity check passes and the
                // wrapper is returned.
                if ((functionResultfuncaca64579_527b_4b47_b826_3e234bcdb1ae.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return functionResultfuncaca64579_527b_4b47_b826_3e234bcdb1ae;
            }
            return null;
        }
        
        /// <summary>
        /// Only an IEngtTopologyFileInterpreterGeneratedRemoteObject is accepted; for example,
        /// passing the interpreter itself instead of its remote object returns null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            global::Zallevia.Engt.Contract.EngtTopology.Interpreter.IEngtTopologyFileInterpreterGeneratedRemoteObject castedInstancee0fd3b18_5481_40f7_80b3_0010392668a2 = (originalObject as IEngtTopologyFileInterpreterGeneratedRemoteObject);
            if ((castedInstancee0fd3b18_5481_40f7_80b3_0010392668a2 != null)) {
                // Constructing the adapter acquires a lifetime token on the remote object, and the
                // adapter releases that token in Destroy.
                IEngtTopologyFileInterpreterGeneratedAdapter functionResulte0fd3b18_5481_40f7_80b3_0010392668a2 = new IEngtTopologyFileInterpreterGeneratedAdapter(castedInstancee0fd3b18_5481_40f7_80b3_0010392668a2, serviceTypeLibrary);
                if ((functionResulte0fd3b18_5481_40f7_80b3_0010392668a2.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return functionResulte0fd3b18_5481_40f7_80b3_0010392668a2;
            }
            return null;
        }
    }
}
