/*
 * Builds pipeline wrappers for ICdsCommandManagerEvents in two steps: CreateGeneratedRemoteObject
 * wraps an instance of the interface, and CreateGeneratedAdapter wraps a remote object, so the
 * adapter is made from the first step's result.
 */
namespace Zallevia.CoDeSys.Contract.Command
{
  /// <summary>Creator for interface ICdsCommandManagerEvents.</summary>
  public static class ICdsCommandManagerEventsObjectCreator0
  {
    public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
        return null;
      var gen = originalObject as ICdsCommandManagerEvents;
      if (gen != null) {
        var baseObject = new ICdsCommandManagerEventsGeneratedRemoteObject(gen, serviceTypeLibrary);
        // Null comes back for a null input, an input of the wrong type, or a wrapper failing its
        // validity check, and callers cannot tell these apart.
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
      var gen = originalObject as ICdsCommandManagerEventsGeneratedRemoteObject;
      if (gen != null) {
        var baseObject = new ICdsCommandManagerEventsGeneratedAdapter(gen, serviceTypeLibrary);
        if (!baseObject.IsGeneratedPipeElementValid())
          return null;
        return baseObject;
      }
      return null;
    }
  }
}
