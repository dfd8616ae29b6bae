// Namespaces the files import but use no type from; declared so that those imports resolve.
namespace Zallevia.Common.Permission { }
namespace Zallevia.EditorSDK.Factory { }
namespace Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.RepositoryInterfaces { }
namespace Zallevia.TORNETOR.PlugInBase.Drives.Fhpp { }
namespace Zallevia.TORNETOR.PlugInBase.Drives.Manager.Limits { }
namespace Zallevia.TORNETOR.PlugInBase.Drives.ParameterModel { }
namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.Editors { }
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Communication { }
