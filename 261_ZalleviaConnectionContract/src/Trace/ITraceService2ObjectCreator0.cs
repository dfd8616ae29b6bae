using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;
using System.AddIn.Pipeline;
using System.Linq;
namespace Zallevia.Connection.Contract.Trace
{
/// <summary>
 /// A factory class containing methods for creating remote and adapter wrapper objects, wrapping some original object passed through the pipeline
 /// and exposing objects of the type <see cref="T:Zallevia.Connection.Contract.Trace.ITraceService2" /> and / or its dependencies.
 /// </summary>
 public static class ITraceService2ObjectCreator0
 {
 #region Remote creation delegation methods 


 /// <summary>
 /// Method for creating a remote object, wrapping an input object (passed through the pipline).
 /// </summary>
 /// <param name="originalObject">The original object to wrap in a new remote object. Supported types: ITraceService2</param>
 /// <param name="serviceTypeLibrary">A library containing mappings of types to be generated remote objects.</param>
 /// <returns>The new remote wrapped object, or null if the object type did not match with any fitting types from the pipeline object.</returns>
 public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
 {
 // Factory limited to the newer trace service; an older-only implementation yields null here
 // rather than a wrapper.
 if (originalObject == null)
 return null;

 // Only the newer interface is recognised, so no fallback to the older wrapper happens.
 ITraceService2 originalObjectAsITraceService2 = originalObject as ITraceService2;
 if (originalObjectAsITraceService2 != null)
 {
 var remoteObject = new ITraceService2GeneratedRemoteObject(originalObjectAsITraceService2, serviceTypeLibrary);
 // Validation failure is reported as null, indistinguishable from an unsupported type.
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
 /// <param name="originalObject">The original [remote] object to wrap in a new adapter object. Supported types: ITraceService2GeneratedRemoteObject</param>
 /// <param name="serviceTypeLibrary">A library containing mappings of types to be generated remote objects.</param>
 /// <returns>The new adapter wrapped object, or null if the object type did not match with any fitting types from the pipeline object.</returns>
 public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
 {
 if (originalObject == null)
 return null;

 // Only the newer remote wrapper is accepted; an older remote wrapper or the unwrapped service
 // yields null.
 var originalObjectAsITraceService2GeneratedRemoteObject = originalObject as ITraceService2GeneratedRemoteObject;
 if (originalObjectAsITraceService2GeneratedRemoteObject != null)
 {
 var remoteObject = new ITraceService2GeneratedAdapter(originalObjectAsITraceService2GeneratedRemoteObject, serviceTypeLibrary);
 // An adapter that fails validation is dropped and null returned instead.
 if (!remoteObject.IsGeneratedPipeElementValid())
 return null;

 return remoteObject;
 }
 return null;
 }
 #endregion
 }
}
