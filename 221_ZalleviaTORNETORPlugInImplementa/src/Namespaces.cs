// Namespaces the files import but use no type from; declared so that those imports resolve.
namespace Zallevia.Common.Enumeration { }
namespace Zallevia.EditorSDK.Serialize { }
namespace Zallevia.EditorSDK.Translation.Creation { }
namespace Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Enums { }
namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.Controls.FeatureSelection { }
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Parameters { }
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.DataModel.TypesGenerated { }
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.DocumentManagement.Parameters { }
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.ConfigurationWizard { }
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Dialogs.Wizard.Controller { }
