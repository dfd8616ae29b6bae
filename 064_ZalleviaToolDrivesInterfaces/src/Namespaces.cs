// Namespaces the files import but use no type from; declared so that those imports resolve.
namespace Zallevia.Tool.Drives.Interfaces.ParameterisationExchange { }
namespace Zallevia.Tool.Drives.Interfaces.Factories { }
namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN0._0.Messages { }
namespace Zallevia.Tool.Drives.Interfaces.Logic.Diagnosis { }
namespace Zallevia.Tool.Drives.Interfaces.XmlConverter.Interfaces { }
namespace Zallevia.Drives.Configuration.Interfaces.ClosedLoopConfiguration.Interfaces { }
namespace Zallevia.Tool.Drives.Interfaces.Logic.Named { }
namespace Zallevia.Tool.Drives.Interfaces.Logic.Named.Builder { }
namespace Zallevia.Tool.Drives.Interfaces.Logic.Named.Exception { }
