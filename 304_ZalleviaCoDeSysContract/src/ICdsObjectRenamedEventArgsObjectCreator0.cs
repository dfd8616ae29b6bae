/*
 * Wraps object-renaming and object-renamed event arguments in remote objects, and wraps those
 * remote objects in adapters. Both methods test the Renaming type before the Renamed type. As a
 * result, an object that passes through CreateGeneratedRemoteObject and then
 * CreateGeneratedAdapter keeps the same kind at each stage. A null input, an unrecognised type or
 * a wrapper that fails IsGeneratedPipeElementValid gives null.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System.AddIn;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public static class ICdsObjectRenamedEventArgsObjectCreator0
    {
        
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            // Renaming is matched first, so an object implementing both interfaces is treated as
            // Renaming. An invalid Renaming wrapper returns null immediately and does not fall
            // through to the Renamed branch. This branch duplicates
            // ICdsObjectRenamingEventArgsObjectCreator0.CreateGeneratedRemoteObject, so each copy
            // has to be edited separately.
            ICdsObjectRenamingEventArgs ICdsObjectRenamingEventArgsTarget = originalObject as ICdsObjectRenamingEventArgs;
            if ((ICdsObjectRenamingEventArgsTarget != null))
            {
                ICdsObjectRenamingEventArgsGeneratedRemoteObject ret = new ICdsObjectRenamingEventArgsGeneratedRemoteObject(ICdsObjectRenamingEventArgsTarget, serviceTypeLibrary);
                if ((ret.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return ret;
            }
            // This check is reached only when the object is not an ICdsObjectRenamingEventArgs.
            ICdsObjectRenamedEventArgs ICdsObjectRenamedEventArgsTarget = originalObject as ICdsObjectRenamedEventArgs;
            if ((ICdsObjectRenamedEventArgsTarget != null))
            {
                ICdsObjectRenamedEventArgsGeneratedRemoteObject ret = new ICdsObjectRenamedEventArgsGeneratedRemoteObject(ICdsObjectRenamedEventArgsTarget, serviceTypeLibrary);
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
            // The remote-object types are tested in the same Renaming-then-Renamed order. The
            // first successful cast decides the result, even if its adapter turns out to be
            // invalid.
            ICdsObjectRenamingEventArgsGeneratedRemoteObject ICdsObjectRenamingEventArgsRemoteObject = originalObject as ICdsObjectRenamingEventArgsGeneratedRemoteObject;
            if ((ICdsObjectRenamingEventArgsRemoteObject != null))
            {
                ICdsObjectRenamingEventArgsGeneratedAdapter ret = new ICdsObjectRenamingEventArgsGeneratedAdapter(ICdsObjectRenamingEventArgsRemoteObject, serviceTypeLibrary);
                if ((ret.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return ret;
            }
            // Anything that is neither remote-object type falls through to the final null, and
            // that includes the raw event-args interfaces.
            ICdsObjectRenamedEventArgsGeneratedRemoteObject ICdsObjectRenamedEventArgsRemoteObject = originalObject as ICdsObjectRenamedEventArgsGeneratedRemoteObject;
            if ((ICdsObjectRenamedEventArgsRemoteObject != null))
            {
                ICdsObjectRenamedEventArgsGeneratedAdapter ret = new ICdsObjectRenamedEventArgsGeneratedAdapter(ICdsObjectRenamedEventArgsRemoteObject, serviceTypeLibrary);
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
