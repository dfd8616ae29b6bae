// Namespaces of the editor and its compiler front end that the files import but use no type from; they are declared so
// that those imports resolve.
namespace Zallevia.Libraries.TeachLanguageEditor.EditorCompiler.Entities { }
namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLScanner { }
namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser.Symboltable { }
namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser.Misc.Extension { }
namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.Enums { }
namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.States.VariableStates { }
namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.StackKeepers { }
namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.Loader { }
namespace Zallevia.Libraries.TeachLanguageEditor.Editor.TT_CILL { }
