/*
 * Wraps a local IEngtDeviceManager into IEngtDeviceManagerGeneratedRemoteObject, and wraps such a
 * remote object into IEngtDeviceManagerGeneratedAdapter, for the two sides of the pipeline. Each
 * method returns null for null input, for an object of the wrong type, or when the new wrapper's
 * IsGeneratedPipeElementValid reports false.
 */
namespace Zallevia.Engt.Contract
{
    using System;
    using Plugin.Contract.Services;
    using Common.Contract;
    
    // Creator-class - Original type: Zallevia.Engt.Contract.IEngtDeviceManager
    public static class IEngtDeviceManagerObjectCreator0
    {
        public static System.Object CreateGeneratedRemoteObject(System.Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else
            {
                // Casting with as turns an object that does not implement IEngtDeviceManager into
                // null, and the check below maps that to a null return.
                var castedOriginal_0 = originalObject as global::Zallevia.Engt.Contract.IEngtDeviceManager;
                if (castedOriginal_0 != null)
                {
                    var generatedType_0 = new IEngtDeviceManagerGeneratedRemoteObject(castedOriginal_0, serviceTypeLibrary);
                    // A wrapper whose validity check fails is discarded rather than returned.
                    if (!generatedType_0.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }
                    else
                    {
                       return generatedType_0;
                    }
                }
                else
                {
                    return null;
                }
            }
         }
        
        public static System.Object CreateGeneratedAdapter(System.Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else
            {
                // Only the remote-object class is accepted, and a plain IEngtDeviceManager
                // implementation gets null here. The two methods must therefore be applied in
                // order, remote object first.
                var castedOriginal_0 = originalObject as global::Zallevia.Engt.Contract.IEngtDeviceManagerGeneratedRemoteObject;
                if (castedOriginal_0 != null)
                {
                    var generatedType_0 = new IEngtDeviceManagerGeneratedAdapter(castedOriginal_0, serviceTypeLibrary);
                    if (!generatedType_0.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }
                    else
                    {
                       return generatedType_0;
                    }
                }
                else
                {
                    return null;
                }
            }
         }
        
     }
}
