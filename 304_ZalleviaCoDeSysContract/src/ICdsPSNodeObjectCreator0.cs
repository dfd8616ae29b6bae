/*
 * Wraps property-set node objects in remote objects, and wraps those remote objects in adapters,
 * across three interfaces tested in a fixed order: ICanBusPSNode, then IDevicePSNode, then
 * ICdsPSNode. CreateGeneratedAdapter tests the matching remote-object types in the same order.
 * Each kind of node therefore keeps its own remote-object and adapter type across both steps. A
 * null input, an object matching none of the three types, or a wrapper failing
 * IsGeneratedPipeElementValid yields null.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System.AddIn;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public static class ICdsPSNodeObjectCreator0
    {
        
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            // The most specific-looking check comes first, but the code only guarantees order: an
            // object implementing several of these interfaces is wrapped by whichever cast
            // succeeds first. If that first wrapper is invalid, the method returns null without
            // trying the later branches.
            ICanBusPSNode ICanBusPSNodeTarget = originalObject as ICanBusPSNode;
            if ((ICanBusPSNodeTarget != null))
            {
                ICanBusPSNodeGeneratedRemoteObject ret = new ICanBusPSNodeGeneratedRemoteObject(ICanBusPSNodeTarget, serviceTypeLibrary);
                if ((ret.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return ret;
            }
            // This check is reached only when the object is not an ICanBusPSNode.
            IDevicePSNode IDevicePSNodeTarget = originalObject as IDevicePSNode;
            if ((IDevicePSNodeTarget != null))
            {
                IDevicePSNodeGeneratedRemoteObject ret = new IDevicePSNodeGeneratedRemoteObject(IDevicePSNodeTarget, serviceTypeLibrary);
                if ((ret.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return ret;
            }
            // ICdsPSNode is tested last, so it catches only objects that matched neither earlier
            // interface.
            ICdsPSNode ICdsPSNodeTarget = originalObject as ICdsPSNode;
            if ((ICdsPSNodeTarget != null))
            {
                ICdsPSNodeGeneratedRemoteObject ret = new ICdsPSNodeGeneratedRemoteObject(ICdsPSNodeTarget, serviceTypeLibrary);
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
            // This method uses the same three-step order as CreateGeneratedRemoteObject. The first
            // successful cast decides the outcome, and an invalid adapter returns null without
            // falling through.
            ICanBusPSNodeGeneratedRemoteObject ICanBusPSNodeRemoteObject = originalObject as ICanBusPSNodeGeneratedRemoteObject;
            if ((ICanBusPSNodeRemoteObject != null))
            {
                ICanBusPSNodeGeneratedAdapter ret = new ICanBusPSNodeGeneratedAdapter(ICanBusPSNodeRemoteObject, serviceTypeLibrary);
                if ((ret.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return ret;
            }
            // Only an IDevicePSNodeGeneratedRemoteObject that is not an
            // ICanBusPSNodeGeneratedRemoteObject gets this far.
            IDevicePSNodeGeneratedRemoteObject IDevicePSNodeRemoteObject = originalObject as IDevicePSNodeGeneratedRemoteObject;
            if ((IDevicePSNodeRemoteObject != null))
            {
                IDevicePSNodeGeneratedAdapter ret = new IDevicePSNodeGeneratedAdapter(IDevicePSNodeRemoteObject, serviceTypeLibrary);
                if ((ret.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return ret;
            }
            // Objects matching none of the three remote-object types, including raw node
            // interfaces, end in the final null.
            ICdsPSNodeGeneratedRemoteObject ICdsPSNodeRemoteObject = originalObject as ICdsPSNodeGeneratedRemoteObject;
            if ((ICdsPSNodeRemoteObject != null))
            {
                ICdsPSNodeGeneratedAdapter ret = new ICdsPSNodeGeneratedAdapter(ICdsPSNodeRemoteObject, serviceTypeLibrary);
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
