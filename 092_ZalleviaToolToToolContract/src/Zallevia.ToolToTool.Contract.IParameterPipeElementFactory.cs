/*
 * Converts IParameter and ParameterChangedEventArgs objects to and from their pipeline wrappers,
 * with one static class per type. CreateGeneratedRemoteObject wraps an original object in a
 * GeneratedRemoteObject, a ContractBase that can be handed across the add-in boundary.
 * CreateGeneratedAdapter wraps such a remote object in a GeneratedAdapter that presents the
 * original type again on the receiving side. Both return null rather than throwing for null input,
 * for an object of another type and for a wrapper whose IsGeneratedPipeElementValid is false.
 * SpecificServiceTypeLibrary registers IParameterObjectCreator0 as the creator for IParameter.
 */
namespace Zallevia.ToolToTool.Contract {
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    public static class IParameterObjectCreator0 {
        
        /// <summary>
        /// Passing an IParameterSet or a string here gives null because the as cast fails; only an
        /// IParameter yields a wrapper. serviceTypeLibrary must not be null, since the wrapper's
        /// constructor reads its DispatcherService.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            IParameter castedObject = (originalObject as IParameter);
            if ((castedObject != null)) {
                IParameterGeneratedRemoteObject result = new IParameterGeneratedRemoteObject(castedObject, serviceTypeLibrary);
                if ((result.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return result;
            }
            return null;
        }
        
        /// <summary>
        /// Accepts only an IParameterGeneratedRemoteObject, not a bare IParameter; a raw IParameter
        /// has to pass through CreateGeneratedRemoteObject first.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            IParameterGeneratedRemoteObject castedObject = (originalObject as IParameterGeneratedRemoteObject);
            if ((castedObject != null)) {
                IParameterGeneratedAdapter result = new IParameterGeneratedAdapter(castedObject, serviceTypeLibrary);
                if ((result.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return result;
            }
            return null;
        }
    }
    
    #line hidden
    public static class ParameterChangedEventArgsObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            ParameterChangedEventArgs castedObject = (originalObject as ParameterChangedEventArgs);
            if ((castedObject != null)) {
                ParameterChangedEventArgsGeneratedRemoteObject result = new ParameterChangedEventArgsGeneratedRemoteObject(castedObject, serviceTypeLibrary);
                if ((result.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return result;
            }
            return null;
        }
        
        /// <summary>
        /// Here the adapter is valid whenever castedObject is non-null, because
        /// IsGeneratedPipeElementValid only tests the stored remote object.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            ParameterChangedEventArgsGeneratedRemoteObject castedObject = (originalObject as ParameterChangedEventArgsGeneratedRemoteObject);
            if ((castedObject != null)) {
                ParameterChangedEventArgsGeneratedAdapter result = new ParameterChangedEventArgsGeneratedAdapter(castedObject, serviceTypeLibrary);
                if ((result.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return result;
            }
            return null;
        }
    }
}
