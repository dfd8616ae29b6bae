// Stand-in for the object model of the IEC programming system's core (PELTELOR.ElreVia.Core.Objects, .UI):
// the object interfaces the contract parts 096 and 285 name in their signatures; no member of them is called.
namespace PELTELOR.ElreVia.Core.Objects
{
    /// <summary>An object of the object model.</summary>
    public interface IGenericObject
    {
    }

    /// <summary>An object that is stored in the project archive.</summary>
    public interface IArchivable
    {
    }

    /// <summary>An object placed in a project (with its meta data).</summary>
    public interface IMetaObject
    {
    }

    /// <summary>The light-weight description of an object placed in a project.</summary>
    public interface IMetaObjectStub
    {
    }

    /// <summary>An object embedded in another object.</summary>
    public interface IEmbeddedObject : IGenericObject
    {
    }
}

namespace PELTELOR.ElreVia.Core.UI
{
    // 285 names this namespace in two using directives and uses no type of it.
    internal static class NamespaceInUse
    {
    }
}
