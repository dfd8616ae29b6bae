// The drive configurator's files import the drive-component contracts and the popup wizard framework under the
// namespaces of an older layout; the types stand in the configuration contract (014) and in the common UI components
// (058), which these global imports join to them.
global using Zallevia.Drives.Configuration.Contract;
global using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
global using Zallevia.Tool.CommonUIComponents.PopupWizard.Wizards;
// The older generation (ViewModels/, ConfiguredParts/) takes RelayCommand from the UI base's Helpers namespace; it stands in the common UI components (058).
global using Zallevia.Tool.CommonUIComponents.Helpers;

// Namespaces the files import but use no type from; declared so that those imports resolve.
namespace Zallevia.Drives.Configuration.Contract.Common { }
namespace Zallevia.Tool.Drives.Configuration.Views.Primitives { }
namespace Zallevia.Tool.Drives.DriveConfiguration.Converter { }
namespace Zallevia.Tool.Drives.DriveConfiguration.Logic { }
namespace Zallevia.Tool.Drives.DriveConfiguration.Messaging.Messages { }
namespace Zallevia.Tool.Drives.DriveConfiguration.Properties { }
namespace Zallevia.Tool.Drives.DriveConfiguration.UI { }
namespace Zallevia.Tool.Drives.DriveConfiguration.Validation { }
namespace Zallevia.Tool.Drives.DriveConfiguration.View { }
namespace Zallevia.Tool.Drives.Drives.Configuration.Selectors { }
namespace Zallevia.Tool.Drives.Drives.Interfaces { }
namespace Zallevia.Tool.Drives.Interfaces.ComponentsContainer { }
namespace Zallevia.Tool.Drives.Interfaces.Edcom { }
namespace Zallevia.Tool.Drives.Interfaces.ErrorReporting { }
namespace Zallevia.Tool.Drives.Interfaces.Events { }
namespace Zallevia.Tool.Drives.Interfaces.Logic.DeviceProfile { }
namespace Zallevia.Tool.Drives.Interfaces.Logic.ErrorReporting { }
namespace Zallevia.Tool.Drives.Interfaces.Logic.Geometry { }
namespace Zallevia.Tool.Drives.Interfaces.Logic.ToolParameters { }
namespace Zallevia.Tool.Drives.Interfaces.Logic.Wizards.FirstSetup { }
namespace Zallevia.Tool.Drives.Interfaces.MessageArgs.StartUp.DriveConfiguration { }
namespace Zallevia.Tool.Drives.Logic.Extensions { }
namespace Zallevia.Tool.Drives.Theming.Controls { }
namespace Zallevia.Tool.Drives.UIBase.Commands { }
namespace Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.WizardPages { }
namespace Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.WizardPages.WizardSteps { }
namespace Zallevia.Tool.Drives.UIBase.Controls.PopupWizard.Wizards { }
namespace Zallevia.Tool.Drives.UIBase.Logic { }
namespace Zallevia.Tool.Sdk.Messenger.Interfaces.Interfaces { }
namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Contracts { }
namespace Zallevia.Drives.Configuration.Interfaces { }
