// Namespaces the files import but use no type from; declared so that those imports resolve.
namespace Zallevia.EditorSDK.CommandIF { }
namespace Zallevia.TORNETOR.Interfaces.GUI.ToolboxIF { }
namespace Zallevia.TORNETOR.PlugInImplementation.CmmsSt.HelpData { }
