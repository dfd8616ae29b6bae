/*
 * Converts between a plain ISmiTcpConnection and its cross-boundary wrappers.
 * CreateGeneratedRemoteObject wraps a real connection in a remote object, and
 * CreateGeneratedAdapter wraps such a remote object in an adapter. Both return null for null
 * input, for an object of the wrong type, or when the new wrapper reports itself invalid.
 */
using Zallevia.Common.Contract;

using Zallevia.Common.Contract.Net;
using Zallevia.Plugin.Contract.Services;


// Auto-generated file, edits will be discarded
namespace Zallevia.Smi.Contract
{
  public static class ISmiTcpConnectionObjectCreator0
  {
    public static object CreateGeneratedRemoteObject( object originalObject, ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
      {
        return null;
      }
      ISmiTcpConnection transformedObject = originalObject as ISmiTcpConnection;
      if (transformedObject != null)
      {
        ISmiTcpConnectionGeneratedRemoteObject remoteObject = new ISmiTcpConnectionGeneratedRemoteObject(transformedObject, serviceTypeLibrary);
        // The remote object is invalid only when built on a null connection, which the checks
        // above already exclude.
        if (!remoteObject.IsGeneratedPipeElementValid())
          return null;
        return remoteObject;
      }
      return null;
    }

    public static object CreateGeneratedAdapter( object originalObject, ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
      {
        return null;
      }
      ISmiTcpConnectionGeneratedRemoteObject transformedObject = originalObject as ISmiTcpConnectionGeneratedRemoteObject;
      if (transformedObject != null)
      {
        ISmiTcpConnectionGeneratedAdapter remoteObject = new ISmiTcpConnectionGeneratedAdapter(transformedObject, serviceTypeLibrary);
        if (!remoteObject.IsGeneratedPipeElementValid())
          return null;
        return remoteObject;
      }
      return null;
    }
  }
}
