// Namespaces the files import but use no type from; declared so that those imports resolve.
namespace Zallevia.Tool.Drives.CommonLibBase.Data { }
namespace Zallevia.Tool.Drives.CommonLibBase.TraceDataValue { }
namespace Zallevia.Tool.Drives.CommunicationBase.Data { }
namespace Zallevia.Tool.Drives.CommunicationBase.Device { }
namespace Zallevia.Tool.Drives.CommunicationBase.Exceptions { }
namespace Zallevia.Tool.Drives.CommunicationBase.CommonDefinitions.Addresses { }
namespace Zallevia.Tool.Sdk.AsyncJobServer.Timing { }
namespace Zallevia.Tool.Sdk.AsyncJobServer.SendRequestHandler { }
