/*
 * Wraps object-moving and object-moved event arguments in remote objects, and wraps those remote
 * objects in adapters. CreateGeneratedRemoteObject tests the incoming object against
 * ICdsObjectMovingEventArgs before ICdsObjectMovedEventArgs. CreateGeneratedAdapter tests the two
 * matching remote-object types in the same order. An object accepted by the first method is thus
 * turned by the second into the adapter for the same kind. Any mismatch or failed validity check
 * ends in null.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System.AddIn;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public static class ICdsObjectMovedEventArgsObjectCreator0
    {
        
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            // The Moving check runs first, so an object implementing both interfaces is wrapped as
            // Moving. If that wrapper fails its validity check, the method returns null at once
            // and does not fall back to the Moved wrapper. This branch repeats the logic of
            // ICdsObjectMovingEventArgsObjectCreator0, so a change made in one place is not picked
            // up by the other.
            ICdsObjectMovingEventArgs ICdsObjectMovingEventArgsTarget = originalObject as ICdsObjectMovingEventArgs;
            if ((ICdsObjectMovingEventArgsTarget != null))
            {
                ICdsObjectMovingEventArgsGeneratedRemoteObject ret = new ICdsObjectMovingEventArgsGeneratedRemoteObject(ICdsObjectMovingEventArgsTarget, serviceTypeLibrary);
                if ((ret.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return ret;
            }
            // This check is reached only when the object is not an ICdsObjectMovingEventArgs.
            ICdsObjectMovedEventArgs ICdsObjectMovedEventArgsTarget = originalObject as ICdsObjectMovedEventArgs;
            if ((ICdsObjectMovedEventArgsTarget != null))
            {
                ICdsObjectMovedEventArgsGeneratedRemoteObject ret = new ICdsObjectMovedEventArgsGeneratedRemoteObject(ICdsObjectMovedEventArgsTarget, serviceTypeLibrary);
                if ((ret.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return ret;
            }
            return null;
        }
        
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            // This follows the same order as CreateGeneratedRemoteObject: Moving remote objects
            // are matched first, and an invalid Moving adapter returns null without trying the
            // Moved branch.
            ICdsObjectMovingEventArgsGeneratedRemoteObject ICdsObjectMovingEventArgsRemoteObject = originalObject as ICdsObjectMovingEventArgsGeneratedRemoteObject;
            if ((ICdsObjectMovingEventArgsRemoteObject != null))
            {
                ICdsObjectMovingEventArgsGeneratedAdapter ret = new ICdsObjectMovingEventArgsGeneratedAdapter(ICdsObjectMovingEventArgsRemoteObject, serviceTypeLibrary);
                if ((ret.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return ret;
            }
            // A Moved remote object is reached only after the Moving cast has failed; any other
            // object type falls through to the final null.
            ICdsObjectMovedEventArgsGeneratedRemoteObject ICdsObjectMovedEventArgsRemoteObject = originalObject as ICdsObjectMovedEventArgsGeneratedRemoteObject;
            if ((ICdsObjectMovedEventArgsRemoteObject != null))
            {
                ICdsObjectMovedEventArgsGeneratedAdapter ret = new ICdsObjectMovedEventArgsGeneratedAdapter(ICdsObjectMovedEventArgsRemoteObject, serviceTypeLibrary);
                if ((ret.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return ret;
            }
            return null;
        }
    }
}
