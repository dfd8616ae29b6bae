// Namespaces the files import but use no type from; declared so that those imports resolve.
namespace Zallevia.ToolSuite.Rest.Client { }
namespace Zallevia.ToolSuite.Rest.Utils.Facades { }
namespace Zallevia.ToolSuite.Rest.Utils.Locator { }
namespace Zallevia.ToolSuite.Rest.Services.Items.Datasets { }
namespace Zallevia.ToolSuite.Core.Managers.Routers { }
namespace Zallevia.ToolSuite.Core.Managers.FirmwareRepository.ScanHandler { }
namespace Zallevia.ToolSuite.Core.Managers.FirmwareRepository.DownloadHandler { }
namespace Zallevia.ComponentData.Contract.Interfaces { }
namespace Zallevia.Connection.ConvertionHelpers { }
namespace Zallevia.CoDeSys.Contract.Update { }
namespace Zallevia.Tool.Contract.Common.FirmwareRecovery { }
