/*
 * Wraps objects for the add-in pipeline in both directions. CreateGeneratedRemoteObject wraps a
 * contract object in its GeneratedRemoteObject class, and CreateGeneratedAdapter wraps such a
 * remote object in its GeneratedAdapter class, as the device event wrappers do for incoming
 * CdsDeviceEventArgs. Every method returns null for null input, for input of no listed type, and
 * when the new wrapper fails IsGeneratedPipeElementValid. The IBaseObject creator tests twenty
 * types in a fixed sequence and stops at the first match. The order of those tests therefore
 * decides which wrapper an object gets, and a failed validity check returns null instead of trying
 * later types.
 */
using System.AddIn.Pipeline;
using System.Linq;
using Zallevia.Plugin.Contract.Services;
namespace Zallevia.CoDeSys.Contract
{
	/// <summary>
	/// Handles only CdsDeviceEventArgs. A subclass also passes the as test and is wrapped as a
	/// plain CdsDeviceEventArgsGeneratedRemoteObject.
	/// </summary>
	public static  class CdsDeviceEventArgsObjectCreator0
    {
        /// <summary>
        /// Constructs a CdsDeviceEventArgsGeneratedRemoteObject from a CdsDeviceEventArgs
        /// </summary>
        /// <param name="originalObject">The object to convert</param>
        /// <returns>The constructed remote object; <c>null</c> if the object is <c>null</c>, of another type or not valid</returns>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            // Null short-circuits here; the as test below would give the same result.
            if(originalObject == null)
            {
                return null;
            }
            // The as cast yields null for any other type instead of throwing, which sends such
            // input to the final return null.
            CdsDeviceEventArgs originalObjectAsCdsDeviceEventArgs = originalObject as CdsDeviceEventArgs;
            if(originalObjectAsCdsDeviceEventArgs != null)
            {
                CdsDeviceEventArgsGeneratedRemoteObject generatedContract = new CdsDeviceEventArgsGeneratedRemoteObject(originalObjectAsCdsDeviceEventArgs, serviceTypeLibrary);
                // The wrapper is built before it is checked, so its constructor runs even for
                // input that is then rejected. The caller only sees null in that case.
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // Reached for non-null input of another type, for example a CdsOnlineEventArgs passed
            // to this creator.
            return null;
        }
        /// <summary>
        /// Constructs a CdsDeviceEventArgsGeneratedAdapter from a CdsDeviceEventArgsGeneratedRemoteObject
        /// </summary>
        /// <param name="originalObject">The object to convert</param>
        /// <returns>The constructed adapter; <c>null</c> if the object is <c>null</c>, of another type or not valid</returns>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if(originalObject == null)
            {
                return null;
            }
            // Accepts only a CdsDeviceEventArgsGeneratedRemoteObject or a subclass of it, the kind
            // CreateGeneratedRemoteObject above produces.
            CdsDeviceEventArgsGeneratedRemoteObject originalObjectAsISerializableCdsDeviceEventArgs = originalObject as CdsDeviceEventArgsGeneratedRemoteObject;
            if(originalObjectAsISerializableCdsDeviceEventArgs != null)
            {
                CdsDeviceEventArgsGeneratedAdapter generatedContractAdapter = new CdsDeviceEventArgsGeneratedAdapter(originalObjectAsISerializableCdsDeviceEventArgs, serviceTypeLibrary);
                // The device event wrappers' Invoke casts this result to CdsDeviceEventArgs, so a
                // null returned here reaches their handlers as null arguments.
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            // Any other non-null type, including the plain CdsDeviceEventArgs, ends here.
            return null;
        }
    }
	/// <summary>
	/// Follows the same single-type pattern as the CdsDeviceEventArgs creator, for
	/// CdsOnlineEventArgs and its remote object and adapter.
	/// </summary>
	public static  class CdsOnlineEventArgsObjectCreator0
    {
        /// <summary>
        /// Constructs a CdsOnlineEventArgsGeneratedRemoteObject from a CdsOnlineEventArgs
        /// </summary>
        /// <param name="originalObject">The object to convert</param>
        /// <returns>The constructed remote object; <c>null</c> if the object is <c>null</c>, of another type or not valid</returns>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if(originalObject == null)
            {
                return null;
            }
            // Subclasses of CdsOnlineEventArgs also match and get the base remote wrapper.
            CdsOnlineEventArgs originalObjectAsCdsOnlineEventArgs = originalObject as CdsOnlineEventArgs;
            if(originalObjectAsCdsOnlineEventArgs != null)
            {
                CdsOnlineEventArgsGeneratedRemoteObject generatedContract = new CdsOnlineEventArgsGeneratedRemoteObject(originalObjectAsCdsOnlineEventArgs, serviceTypeLibrary);
                // An invalid wrapper is not returned; the caller gets null and cannot tell this
                // apart from unsupported input.
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // Non-null input that is not a CdsOnlineEventArgs, such as a CdsDeviceEventArgs, gives
            // null.
            return null;
        }
        /// <summary>
        /// Constructs a CdsOnlineEventArgsGeneratedAdapter from a CdsOnlineEventArgsGeneratedRemoteObject
        /// </summary>
        /// <param name="originalObject">The object to convert</param>
        /// <returns>The constructed adapter; <c>null</c> if the object is <c>null</c>, of another type or not valid</returns>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if(originalObject == null)
            {
                return null;
            }
            // Matches the remote object class by type, so only objects created on the
            // remote-object side are converted.
            CdsOnlineEventArgsGeneratedRemoteObject originalObjectAsISerializableCdsOnlineEventArgs = originalObject as CdsOnlineEventArgsGeneratedRemoteObject;
            if(originalObjectAsISerializableCdsOnlineEventArgs != null)
            {
                CdsOnlineEventArgsGeneratedAdapter generatedContractAdapter = new CdsOnlineEventArgsGeneratedAdapter(originalObjectAsISerializableCdsOnlineEventArgs, serviceTypeLibrary);
                // As with the remote direction, a failed check turns into null rather than an
                // exception.
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            return null;
        }
    }
	/// <summary>
	/// Chooses among twenty wrapper types for anything in the IBaseObject family. When an object
	/// implements several of the tested interfaces, the first test that matches decides its
	/// wrapper. Moving a test up or down changes results for such objects.
	/// </summary>
	public static  class IBaseObjectObjectCreator0
    {
        /// <summary>
        /// Constructs the matching generated remote object from an IBaseObject
        /// </summary>
        /// <param name="originalObject">The object to convert</param>
        /// <returns>The constructed remote object; <c>null</c> if the object is <c>null</c>, of another type or not valid</returns>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            // Null input returns null before any type test runs.
            if(originalObject == null)
            {
                return null;
            }
            // Tested first, ahead of ICdsDeviceObject further down, so an object implementing both
            // is wrapped as ICdsDeviceObject2.
            ICdsDeviceObject2 originalObjectAsICdsDeviceObject2 = originalObject as ICdsDeviceObject2;
            if(originalObjectAsICdsDeviceObject2 != null)
            {
                ICdsDeviceObject2GeneratedRemoteObject generatedContract = new ICdsDeviceObject2GeneratedRemoteObject(originalObjectAsICdsDeviceObject2, serviceTypeLibrary);
                // A failed check ends the search with null; any later interfaces the object
                // implements, such as ICdsDeviceObject, are not tried.
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // Reached only when the object is not an ICdsDeviceObject2. An object that implements
            // ICanBusPSNode along with a later interface such as IDevicePSNode or ICdsPSNode is
            // wrapped as ICanBusPSNode.
            ICanBusPSNode originalObjectAsICanBusPSNode = originalObject as ICanBusPSNode;
            if(originalObjectAsICanBusPSNode != null)
            {
                ICanBusPSNodeGeneratedRemoteObject generatedContract = new ICanBusPSNodeGeneratedRemoteObject(originalObjectAsICanBusPSNode, serviceTypeLibrary);
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // Types from the View and Parameter namespaces are mixed in with the others. Their
            // place in this sequence, not their namespace, sets their precedence.
            Zallevia.CoDeSys.Contract.View.ICdsDeviceEditorFrame originalObjectAsICdsDeviceEditorFrame = originalObject as Zallevia.CoDeSys.Contract.View.ICdsDeviceEditorFrame;
            if(originalObjectAsICdsDeviceEditorFrame != null)
            {
                Zallevia.CoDeSys.Contract.View.ICdsDeviceEditorFrameGeneratedRemoteObject generatedContract = new Zallevia.CoDeSys.Contract.View.ICdsDeviceEditorFrameGeneratedRemoteObject(originalObjectAsICdsDeviceEditorFrame, serviceTypeLibrary);
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // Comes well before ICdsDeviceRepository, so an object implementing both repository
            // interfaces gets the ICdsDeviceRepository2 wrapper.
            ICdsDeviceRepository2 originalObjectAsICdsDeviceRepository2 = originalObject as ICdsDeviceRepository2;
            if(originalObjectAsICdsDeviceRepository2 != null)
            {
                ICdsDeviceRepository2GeneratedRemoteObject generatedContract = new ICdsDeviceRepository2GeneratedRemoteObject(originalObjectAsICdsDeviceRepository2, serviceTypeLibrary);
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // Only objects that are none of ICdsDeviceObject2, ICanBusPSNode,
            // ICdsDeviceEditorFrame or ICdsDeviceRepository2 get this far.
            ICdsDeviceObject originalObjectAsICdsDeviceObject = originalObject as ICdsDeviceObject;
            if(originalObjectAsICdsDeviceObject != null)
            {
                ICdsDeviceObjectGeneratedRemoteObject generatedContract = new ICdsDeviceObjectGeneratedRemoteObject(originalObjectAsICdsDeviceObject, serviceTypeLibrary);
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // Tested well before ICdsPSNode. For an object implementing both IDevicePSNode and
            // ICdsPSNode, this as test succeeds, so the result is an
            // IDevicePSNodeGeneratedRemoteObject and never an ICdsPSNodeGeneratedRemoteObject.
            IDevicePSNode originalObjectAsIDevicePSNode = originalObject as IDevicePSNode;
            if(originalObjectAsIDevicePSNode != null)
            {
                IDevicePSNodeGeneratedRemoteObject generatedContract = new IDevicePSNodeGeneratedRemoteObject(originalObjectAsIDevicePSNode, serviceTypeLibrary);
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // Precedes the ICdsView and ICdsEditor tests, so an editor view that also implements
            // either of them keeps its editor-view wrapper.
            Zallevia.CoDeSys.Contract.View.ICdsEditorView originalObjectAsICdsEditorView = originalObject as Zallevia.CoDeSys.Contract.View.ICdsEditorView;
            if(originalObjectAsICdsEditorView != null)
            {
                Zallevia.CoDeSys.Contract.View.ICdsEditorViewGeneratedRemoteObject generatedContract = new Zallevia.CoDeSys.Contract.View.ICdsEditorViewGeneratedRemoteObject(originalObjectAsICdsEditorView, serviceTypeLibrary);
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // An object that is an IWorkspace and also an ICdsObject or an ICdsView is wrapped as
            // IWorkspace, because those come later.
            Zallevia.CoDeSys.Contract.View.IWorkspace originalObjectAsIWorkspace = originalObject as Zallevia.CoDeSys.Contract.View.IWorkspace;
            if(originalObjectAsIWorkspace != null)
            {
                Zallevia.CoDeSys.Contract.View.IWorkspaceGeneratedRemoteObject generatedContract = new Zallevia.CoDeSys.Contract.View.IWorkspaceGeneratedRemoteObject(originalObjectAsIWorkspace, serviceTypeLibrary);
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // Tested before ICdsDataElement and ICdsParameterSet, which come near the end, so an
            // object implementing ICdsParameter and one of them gets the parameter wrapper.
            Zallevia.CoDeSys.Contract.Parameter.ICdsParameter originalObjectAsICdsParameter = originalObject as Zallevia.CoDeSys.Contract.Parameter.ICdsParameter;
            if(originalObjectAsICdsParameter != null)
            {
                Zallevia.CoDeSys.Contract.Parameter.ICdsParameterGeneratedRemoteObject generatedContract = new Zallevia.CoDeSys.Contract.Parameter.ICdsParameterGeneratedRemoteObject(originalObjectAsICdsParameter, serviceTypeLibrary);
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // Reached only by repositories that are not ICdsDeviceRepository2 and match no earlier
            // type.
            ICdsDeviceRepository originalObjectAsICdsDeviceRepository = originalObject as ICdsDeviceRepository;
            if(originalObjectAsICdsDeviceRepository != null)
            {
                ICdsDeviceRepositoryGeneratedRemoteObject generatedContract = new ICdsDeviceRepositoryGeneratedRemoteObject(originalObjectAsICdsDeviceRepository, serviceTypeLibrary);
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // Comes after ICdsEditorView, so an object that is both was already wrapped as an
            // editor view above.
            ICdsEditor originalObjectAsICdsEditor = originalObject as ICdsEditor;
            if(originalObjectAsICdsEditor != null)
            {
                ICdsEditorGeneratedRemoteObject generatedContract = new ICdsEditorGeneratedRemoteObject(originalObjectAsICdsEditor, serviceTypeLibrary);
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // Precedes ICdsObject, so an object implementing both is wrapped as ICdsMetaObject.
            ICdsMetaObject originalObjectAsICdsMetaObject = originalObject as ICdsMetaObject;
            if(originalObjectAsICdsMetaObject != null)
            {
                ICdsMetaObjectGeneratedRemoteObject generatedContract = new ICdsMetaObjectGeneratedRemoteObject(originalObjectAsICdsMetaObject, serviceTypeLibrary);
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // Reached only by an ICdsObject that implements none of the more specific interfaces
            // tested above, for example a device object that is not an ICdsDeviceObject.
            ICdsObject originalObjectAsICdsObject = originalObject as ICdsObject;
            if(originalObjectAsICdsObject != null)
            {
                ICdsObjectGeneratedRemoteObject generatedContract = new ICdsObjectGeneratedRemoteObject(originalObjectAsICdsObject, serviceTypeLibrary);
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // An ICdsProjectStructure that is also an ICdsPSNode gets this wrapper, since the node
            // test follows.
            ICdsProjectStructure originalObjectAsICdsProjectStructure = originalObject as ICdsProjectStructure;
            if(originalObjectAsICdsProjectStructure != null)
            {
                ICdsProjectStructureGeneratedRemoteObject generatedContract = new ICdsProjectStructureGeneratedRemoteObject(originalObjectAsICdsProjectStructure, serviceTypeLibrary);
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // Both specialised node interfaces, ICanBusPSNode and IDevicePSNode, were tested
            // earlier, so this branch only takes nodes that are neither.
            ICdsPSNode originalObjectAsICdsPSNode = originalObject as ICdsPSNode;
            if(originalObjectAsICdsPSNode != null)
            {
                ICdsPSNodeGeneratedRemoteObject generatedContract = new ICdsPSNodeGeneratedRemoteObject(originalObjectAsICdsPSNode, serviceTypeLibrary);
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // Placed after ICdsEditorView, so a view gets the plain ICdsView wrapper only when it
            // is not an editor view.
            Zallevia.CoDeSys.Contract.View.ICdsView originalObjectAsICdsView = originalObject as Zallevia.CoDeSys.Contract.View.ICdsView;
            if(originalObjectAsICdsView != null)
            {
                Zallevia.CoDeSys.Contract.View.ICdsViewGeneratedRemoteObject generatedContract = new Zallevia.CoDeSys.Contract.View.ICdsViewGeneratedRemoteObject(originalObjectAsICdsView, serviceTypeLibrary);
                // As elsewhere, an invalid wrapper yields null, with no fallback to IBaseObject.
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // Late in the sequence, so a view manager that also implements an earlier tested
            // interface receives that interface's wrapper instead.
            Zallevia.CoDeSys.Contract.View.IViewManager originalObjectAsIViewManager = originalObject as Zallevia.CoDeSys.Contract.View.IViewManager;
            if(originalObjectAsIViewManager != null)
            {
                Zallevia.CoDeSys.Contract.View.IViewManagerGeneratedRemoteObject generatedContract = new Zallevia.CoDeSys.Contract.View.IViewManagerGeneratedRemoteObject(originalObjectAsIViewManager, serviceTypeLibrary);
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // After ICdsParameter, so a parameter that is also a data element keeps the parameter
            // wrapper.
            Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement originalObjectAsICdsDataElement = originalObject as Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement;
            if(originalObjectAsICdsDataElement != null)
            {
                Zallevia.CoDeSys.Contract.Parameter.ICdsDataElementGeneratedRemoteObject generatedContract = new Zallevia.CoDeSys.Contract.Parameter.ICdsDataElementGeneratedRemoteObject(originalObjectAsICdsDataElement, serviceTypeLibrary);
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // The last specialised test before the IBaseObject fallback.
            Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet originalObjectAsICdsParameterSet = originalObject as Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet;
            if(originalObjectAsICdsParameterSet != null)
            {
                Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSetGeneratedRemoteObject generatedContract = new Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSetGeneratedRemoteObject(originalObjectAsICdsParameterSet, serviceTypeLibrary);
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // Tested last, this is the fallback for any IBaseObject that matched nothing above,
            // producing the base wrapper.
            IBaseObject originalObjectAsIBaseObject = originalObject as IBaseObject;
            if(originalObjectAsIBaseObject != null)
            {
                IBaseObjectGeneratedRemoteObject generatedContract = new IBaseObjectGeneratedRemoteObject(originalObjectAsIBaseObject, serviceTypeLibrary);
                if(!generatedContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContract;
            }
            // Reached for objects implementing none of the twenty tested types, for example a
            // plain string.
            return null;
        }
        /// <summary>
        /// Constructs the matching generated adapter from a generated remote object
        /// </summary>
        /// <param name="originalObject">The object to convert</param>
        /// <returns>The constructed adapter; <c>null</c> if the object is <c>null</c>, of another type or not valid</returns>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            // Null gives null here as well, before any type is tested.
            if(originalObject == null)
            {
                return null;
            }
            // Matches on remote object classes, not interfaces, in the same sequence as
            // CreateGeneratedRemoteObject. Each branch pairs a remote class with its adapter, and
            // an object caught by an earlier class never reaches later tests.
            ICdsDeviceObject2GeneratedRemoteObject originalObjectAsISerializableICdsDeviceObject2 = originalObject as ICdsDeviceObject2GeneratedRemoteObject;
            if(originalObjectAsISerializableICdsDeviceObject2 != null)
            {
                ICdsDeviceObject2GeneratedAdapter generatedContractAdapter = new ICdsDeviceObject2GeneratedAdapter(originalObjectAsISerializableICdsDeviceObject2, serviceTypeLibrary);
                // A failed validity check returns null at once, without trying later classes.
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            // A remote object for a CAN bus node becomes an ICanBusPSNodeGeneratedAdapter,
            // matching the order used on the remote-object side.
            ICanBusPSNodeGeneratedRemoteObject originalObjectAsISerializableICanBusPSNode = originalObject as ICanBusPSNodeGeneratedRemoteObject;
            if(originalObjectAsISerializableICanBusPSNode != null)
            {
                ICanBusPSNodeGeneratedAdapter generatedContractAdapter = new ICanBusPSNodeGeneratedAdapter(originalObjectAsISerializableICanBusPSNode, serviceTypeLibrary);
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            Zallevia.CoDeSys.Contract.View.ICdsDeviceEditorFrameGeneratedRemoteObject originalObjectAsISerializableICdsDeviceEditorFrame = originalObject as Zallevia.CoDeSys.Contract.View.ICdsDeviceEditorFrameGeneratedRemoteObject;
            if(originalObjectAsISerializableICdsDeviceEditorFrame != null)
            {
                Zallevia.CoDeSys.Contract.View.ICdsDeviceEditorFrameGeneratedAdapter generatedContractAdapter = new Zallevia.CoDeSys.Contract.View.ICdsDeviceEditorFrameGeneratedAdapter(originalObjectAsISerializableICdsDeviceEditorFrame, serviceTypeLibrary);
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            // Comes before the ICdsDeviceRepositoryGeneratedRemoteObject test, as in the other
            // direction.
            ICdsDeviceRepository2GeneratedRemoteObject originalObjectAsISerializableICdsDeviceRepository2 = originalObject as ICdsDeviceRepository2GeneratedRemoteObject;
            if(originalObjectAsISerializableICdsDeviceRepository2 != null)
            {
                ICdsDeviceRepository2GeneratedAdapter generatedContractAdapter = new ICdsDeviceRepository2GeneratedAdapter(originalObjectAsISerializableICdsDeviceRepository2, serviceTypeLibrary);
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            // Tested after the ICdsDeviceObject2 remote class, keeping the pairing order used when
            // the remote objects were created.
            ICdsDeviceObjectGeneratedRemoteObject originalObjectAsISerializableICdsDeviceObject = originalObject as ICdsDeviceObjectGeneratedRemoteObject;
            if(originalObjectAsISerializableICdsDeviceObject != null)
            {
                ICdsDeviceObjectGeneratedAdapter generatedContractAdapter = new ICdsDeviceObjectGeneratedAdapter(originalObjectAsISerializableICdsDeviceObject, serviceTypeLibrary);
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            // Precedes the ICdsPSNodeGeneratedRemoteObject test further down.
            IDevicePSNodeGeneratedRemoteObject originalObjectAsISerializableIDevicePSNode = originalObject as IDevicePSNodeGeneratedRemoteObject;
            if(originalObjectAsISerializableIDevicePSNode != null)
            {
                IDevicePSNodeGeneratedAdapter generatedContractAdapter = new IDevicePSNodeGeneratedAdapter(originalObjectAsISerializableIDevicePSNode, serviceTypeLibrary);
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            Zallevia.CoDeSys.Contract.View.ICdsEditorViewGeneratedRemoteObject originalObjectAsISerializableICdsEditorView = originalObject as Zallevia.CoDeSys.Contract.View.ICdsEditorViewGeneratedRemoteObject;
            if(originalObjectAsISerializableICdsEditorView != null)
            {
                Zallevia.CoDeSys.Contract.View.ICdsEditorViewGeneratedAdapter generatedContractAdapter = new Zallevia.CoDeSys.Contract.View.ICdsEditorViewGeneratedAdapter(originalObjectAsISerializableICdsEditorView, serviceTypeLibrary);
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            Zallevia.CoDeSys.Contract.View.IWorkspaceGeneratedRemoteObject originalObjectAsISerializableIWorkspace = originalObject as Zallevia.CoDeSys.Contract.View.IWorkspaceGeneratedRemoteObject;
            if(originalObjectAsISerializableIWorkspace != null)
            {
                Zallevia.CoDeSys.Contract.View.IWorkspaceGeneratedAdapter generatedContractAdapter = new Zallevia.CoDeSys.Contract.View.IWorkspaceGeneratedAdapter(originalObjectAsISerializableIWorkspace, serviceTypeLibrary);
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            // Parameter remote objects are tested before the data element and parameter set
            // classes.
            Zallevia.CoDeSys.Contract.Parameter.ICdsParameterGeneratedRemoteObject originalObjectAsISerializableICdsParameter = originalObject as Zallevia.CoDeSys.Contract.Parameter.ICdsParameterGeneratedRemoteObject;
            if(originalObjectAsISerializableICdsParameter != null)
            {
                Zallevia.CoDeSys.Contract.Parameter.ICdsParameterGeneratedAdapter generatedContractAdapter = new Zallevia.CoDeSys.Contract.Parameter.ICdsParameterGeneratedAdapter(originalObjectAsISerializableICdsParameter, serviceTypeLibrary);
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            ICdsDeviceRepositoryGeneratedRemoteObject originalObjectAsISerializableICdsDeviceRepository = originalObject as ICdsDeviceRepositoryGeneratedRemoteObject;
            if(originalObjectAsISerializableICdsDeviceRepository != null)
            {
                ICdsDeviceRepositoryGeneratedAdapter generatedContractAdapter = new ICdsDeviceRepositoryGeneratedAdapter(originalObjectAsISerializableICdsDeviceRepository, serviceTypeLibrary);
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            ICdsEditorGeneratedRemoteObject originalObjectAsISerializableICdsEditor = originalObject as ICdsEditorGeneratedRemoteObject;
            if(originalObjectAsISerializableICdsEditor != null)
            {
                ICdsEditorGeneratedAdapter generatedContractAdapter = new ICdsEditorGeneratedAdapter(originalObjectAsISerializableICdsEditor, serviceTypeLibrary);
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            ICdsMetaObjectGeneratedRemoteObject originalObjectAsISerializableICdsMetaObject = originalObject as ICdsMetaObjectGeneratedRemoteObject;
            if(originalObjectAsISerializableICdsMetaObject != null)
            {
                ICdsMetaObjectGeneratedAdapter generatedContractAdapter = new ICdsMetaObjectGeneratedAdapter(originalObjectAsISerializableICdsMetaObject, serviceTypeLibrary);
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            // Takes only ICdsObject remote objects not caught by any earlier class test.
            ICdsObjectGeneratedRemoteObject originalObjectAsISerializableICdsObject = originalObject as ICdsObjectGeneratedRemoteObject;
            if(originalObjectAsISerializableICdsObject != null)
            {
                ICdsObjectGeneratedAdapter generatedContractAdapter = new ICdsObjectGeneratedAdapter(originalObjectAsISerializableICdsObject, serviceTypeLibrary);
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            ICdsProjectStructureGeneratedRemoteObject originalObjectAsISerializableICdsProjectStructure = originalObject as ICdsProjectStructureGeneratedRemoteObject;
            if(originalObjectAsISerializableICdsProjectStructure != null)
            {
                ICdsProjectStructureGeneratedAdapter generatedContractAdapter = new ICdsProjectStructureGeneratedAdapter(originalObjectAsISerializableICdsProjectStructure, serviceTypeLibrary);
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            // Plain node remote objects come after the CAN bus, device node and project structure
            // classes.
            ICdsPSNodeGeneratedRemoteObject originalObjectAsISerializableICdsPSNode = originalObject as ICdsPSNodeGeneratedRemoteObject;
            if(originalObjectAsISerializableICdsPSNode != null)
            {
                ICdsPSNodeGeneratedAdapter generatedContractAdapter = new ICdsPSNodeGeneratedAdapter(originalObjectAsISerializableICdsPSNode, serviceTypeLibrary);
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            Zallevia.CoDeSys.Contract.View.ICdsViewGeneratedRemoteObject originalObjectAsISerializableICdsView = originalObject as Zallevia.CoDeSys.Contract.View.ICdsViewGeneratedRemoteObject;
            if(originalObjectAsISerializableICdsView != null)
            {
                Zallevia.CoDeSys.Contract.View.ICdsViewGeneratedAdapter generatedContractAdapter = new Zallevia.CoDeSys.Contract.View.ICdsViewGeneratedAdapter(originalObjectAsISerializableICdsView, serviceTypeLibrary);
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            Zallevia.CoDeSys.Contract.View.IViewManagerGeneratedRemoteObject originalObjectAsISerializableIViewManager = originalObject as Zallevia.CoDeSys.Contract.View.IViewManagerGeneratedRemoteObject;
            if(originalObjectAsISerializableIViewManager != null)
            {
                Zallevia.CoDeSys.Contract.View.IViewManagerGeneratedAdapter generatedContractAdapter = new Zallevia.CoDeSys.Contract.View.IViewManagerGeneratedAdapter(originalObjectAsISerializableIViewManager, serviceTypeLibrary);
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            // Data element remote objects get their own adapter, provided they matched no earlier
            // class.
            Zallevia.CoDeSys.Contract.Parameter.ICdsDataElementGeneratedRemoteObject originalObjectAsISerializableICdsDataElement = originalObject as Zallevia.CoDeSys.Contract.Parameter.ICdsDataElementGeneratedRemoteObject;
            if(originalObjectAsISerializableICdsDataElement != null)
            {
                Zallevia.CoDeSys.Contract.Parameter.ICdsDataElementGeneratedAdapter generatedContractAdapter = new Zallevia.CoDeSys.Contract.Parameter.ICdsDataElementGeneratedAdapter(originalObjectAsISerializableICdsDataElement, serviceTypeLibrary);
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSetGeneratedRemoteObject originalObjectAsISerializableICdsParameterSet = originalObject as Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSetGeneratedRemoteObject;
            if(originalObjectAsISerializableICdsParameterSet != null)
            {
                Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSetGeneratedAdapter generatedContractAdapter = new Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSetGeneratedAdapter(originalObjectAsISerializableICdsParameterSet, serviceTypeLibrary);
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            // The IBaseObject remote class is tested last, mirroring its place as the fallback in
            // CreateGeneratedRemoteObject.
            IBaseObjectGeneratedRemoteObject originalObjectAsISerializableIBaseObject = originalObject as IBaseObjectGeneratedRemoteObject;
            if(originalObjectAsISerializableIBaseObject != null)
            {
                IBaseObjectGeneratedAdapter generatedContractAdapter = new IBaseObjectGeneratedAdapter(originalObjectAsISerializableIBaseObject, serviceTypeLibrary);
                if(!generatedContractAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedContractAdapter;
            }
            // Any other non-null input, including an unwrapped contract object, gives null.
            return null;
        }
    }
}
