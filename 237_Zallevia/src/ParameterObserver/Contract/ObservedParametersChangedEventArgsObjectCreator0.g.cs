namespace Zallevia.ParameterObserver.Contract
{
    /// <summary>
    /// This class contains the create methods for Version 0 which can create generated adapters and remote objects.
    /// </summary>
    public static class ObservedParametersChangedEventArgsObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            
            Zallevia.ParameterObserver.Contract.ObservedParametersChangedEventArgs theObjectToCast = originalObject as Zallevia.ParameterObserver.Contract.ObservedParametersChangedEventArgs;
            if(theObjectToCast != null)
            {
                ObservedParametersChangedEventArgsGeneratedRemoteObject theStronglyTypedObjectToReturn = new ObservedParametersChangedEventArgsGeneratedRemoteObject(theObjectToCast, serviceTypeLibrary);
                return theStronglyTypedObjectToReturn.IsGeneratedPipeElementValid() ? theStronglyTypedObjectToReturn : null;
            }
            
            return null;
        }
        
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            
            ObservedParametersChangedEventArgsGeneratedRemoteObject theObjectToCast = originalObject as ObservedParametersChangedEventArgsGeneratedRemoteObject;
            if(theObjectToCast != null)
            {
                ObservedParametersChangedEventArgsGeneratedAdapter theStronglyTypedObjectToReturn = new ObservedParametersChangedEventArgsGeneratedAdapter(theObjectToCast, serviceTypeLibrary);
                return theStronglyTypedObjectToReturn.IsGeneratedPipeElementValid() ? theStronglyTypedObjectToReturn : null;
            }
            
            return null;
        }
    }
}
