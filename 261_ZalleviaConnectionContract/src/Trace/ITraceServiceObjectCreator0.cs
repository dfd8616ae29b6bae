using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;
using System.AddIn.Pipeline;
using System.Linq;
namespace Zallevia.Connection.Contract.Trace
{
 /// <summary>
 /// Factory for remote and adapter wrappers that accepts both the newer and the older trace
 /// service; a caller holding either version gets a wrapper, or null.
 /// </summary>
 public static class ITraceServiceObjectCreator0
 {
 #region Remote creation delegation methods 


 /// <summary>
 /// Method for creating a remote object, wrapping an input object (passed through the pipline).
 /// </summary>
 /// <param name="originalObject">The original object to wrap in a new remote object. Supported types: ITraceService2,ITraceService</param>
 /// <param name="serviceTypeLibrary">A library containing mappings of types to be generated remote objects.</param>
 /// <returns>The new remote wrapped object, or null if the object type did not match with any fitting types from the pipeline object.</returns>
 public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
 {
 if (originalObject == null)
 return null;

 // The newer interface is tried first so an object implementing both gets the newer wrapper;
 // moving the older check above it would silently hand out the older wrapper.
 ITraceService2 originalObjectAsITraceService2 = originalObject as ITraceService2;
 if (originalObjectAsITraceService2 != null)
 {
 var remoteObject = new ITraceService2GeneratedRemoteObject(originalObjectAsITraceService2, serviceTypeLibrary);
 // A wrapper that fails validation is discarded and null returned, so callers see the same result
 // as for an unsupported type.
 if (!remoteObject.IsGeneratedPipeElementValid())
 return null;

 return remoteObject;
 }
 // Reached only when the object is not the newer service, so only plain older implementations are
 // wrapped here.
 ITraceService originalObjectAsITraceService = originalObject as ITraceService;
 if (originalObjectAsITraceService != null)
 {
 var remoteObject = new ITraceServiceGeneratedRemoteObject(originalObjectAsITraceService, serviceTypeLibrary);
 if (!remoteObject.IsGeneratedPipeElementValid())
 return null;

 return remoteObject;
 }
 return null;
 }
 #endregion
 #region Adapter creation delegation methods 


 /// <summary>
 /// Method for creating an adapter object, wrapping an input [remote] object (passed through the pipline).
 /// </summary>
 /// <param name="originalObject">The original [remote] object to wrap in a new adapter object. Supported types: ITraceService2GeneratedRemoteObject,ITraceServiceGeneratedRemoteObject</param>
 /// <param name="serviceTypeLibrary">A library containing mappings of types to be generated remote objects.</param>
 /// <returns>The new adapter wrapped object, or null if the object type did not match with any fitting types from the pipeline object.</returns>
 public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
 {
 if (originalObject == null)
 return null;

 // The newer remote wrapper is matched first, mirroring the order used when the remote objects
 // were created.
 var originalObjectAsITraceService2GeneratedRemoteObject = originalObject as ITraceService2GeneratedRemoteObject;
 if (originalObjectAsITraceService2GeneratedRemoteObject != null)
 {
 var remoteObject = new ITraceService2GeneratedAdapter(originalObjectAsITraceService2GeneratedRemoteObject, serviceTypeLibrary);
 // The variable holds an adapter despite its name; an invalid adapter yields null rather than an
 // exception.
 if (!remoteObject.IsGeneratedPipeElementValid())
 return null;

 return remoteObject;
 }
 var originalObjectAsITraceServiceGeneratedRemoteObject = originalObject as ITraceServiceGeneratedRemoteObject;
 if (originalObjectAsITraceServiceGeneratedRemoteObject != null)
 {
 var remoteObject = new ITraceServiceGeneratedAdapter(originalObjectAsITraceServiceGeneratedRemoteObject, serviceTypeLibrary);
 if (!remoteObject.IsGeneratedPipeElementValid())
 return null;

 return remoteObject;
 }
 // Any other type, including the raw services themselves, yields null because only remote wrappers
 // can be adapted.
 return null;
 }
 #endregion
 }
}
