/*
 * Wraps an ICdsTextCommand for the pipeline, first as a remote object around the instance and then
 * as an adapter around that remote object, returning null whenever a step cannot produce a valid
 * wrapper.
 */
namespace Zallevia.CoDeSys.Contract.Command
{
  /// <summary>Creator for interface ICdsTextCommand.</summary>
  public static class ICdsTextCommandObjectCreator0
  {
    public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
        return null;
      var gen = originalObject as ICdsTextCommand;
      if (gen != null) {
        var baseObject = new ICdsTextCommandGeneratedRemoteObject(gen, serviceTypeLibrary);
        if (!baseObject.IsGeneratedPipeElementValid())
          return null;
        return baseObject;
      }
      return null;
    }

    public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
        return null;
      var gen = originalObject as ICdsTextCommandGeneratedRemoteObject;
      if (gen != null) {
        var baseObject = new ICdsTextCommandGeneratedAdapter(gen, serviceTypeLibrary);
        // The adapter's validity check decides the result after construction, so a built but
        // invalid adapter is discarded rather than returned.
        if (!baseObject.IsGeneratedPipeElementValid())
          return null;
        return baseObject;
      }
      return null;
    }
  }
}
