// Namespaces the files import but use no type from; declared so that those imports resolve.
namespace Zallevia.Tool.CmmtAs.CommonLib.Provider { }
namespace Zallevia.Tool.Drives.CommonLibBase.Data { }
namespace Zallevia.Tool.Drives.CommonLibBase.Interfaces.DataModel { }
namespace Zallevia.Tool.Drives.Interfaces.CommonLib { }
namespace Zallevia.Tool.Drives.Interfaces.DataModel.TraceData { }
namespace Zallevia.Tool.Drives.LocalisationBase { }
namespace Zallevia.Tool.Drives.LogicBase.CommonLib.DataModel { }
namespace Zallevia.Tool.Drives.LogicBase.DataModel { }
namespace Zallevia.Tool.Drives.LogicBase.DataModel.TraceData { }
namespace Zallevia.Tool.Drives.LogicBase.Extensions { }
namespace Zallevia.Tool.Drives.LogicBase.Messenger { }
namespace Zallevia.Tool.Drives.LogicBase.ParameterManipulator { }
