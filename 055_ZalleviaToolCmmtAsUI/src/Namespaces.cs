// Namespaces the files import but use no type from; declared so that those imports resolve.
namespace Zallevia.Tool.CmmtAs.CommonLib.Resources { }
namespace Zallevia.Tool.Drives.CommonLibBase.Extensions { }
namespace Zallevia.Tool.Drives.DriveConfiguration.Enums { }
namespace Zallevia.Tool.Drives.Interfaces.Logic.DriveParameters { }
namespace Zallevia.Tool.Drives.Interfaces.Logic.DriveParameters.Values { }
namespace Zallevia.Tool.Drives.Interfaces.Messenger.Messages.Section.DeviceData.DriveConfiguration { }
namespace Zallevia.Tool.Drives.Localisation.Resources { }
namespace Zallevia.Tool.Drives.UIBase.Definitions { }
namespace Zallevia.Tool.Drives.UIBase.DeviceData { }
namespace Zallevia.Tool.Drives.UIBase.Pages { }
namespace Zallevia.Tool.Drives.UIBase.Pages.Parameterisation { }
namespace Zallevia.Tool.Drives.UIBase.ViewModels.Wrappers.Commands { }
namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EssentialTypes { }
