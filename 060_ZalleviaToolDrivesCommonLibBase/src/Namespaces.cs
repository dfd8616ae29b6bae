// Namespaces the files import but use no type from; declared so that those imports resolve.
namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.Types { }
