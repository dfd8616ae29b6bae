// Stand-in for the language model of the IEC programming system (PELTELOR.ElreVia.Core.LanguageModel,
// .LanguageModelUtilities, .TextDocument, .VarDeclObject, .ImplementationObject): the types the refactoring
// contracts (285) name in their signatures; no member of them is called.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    /// <summary>The signature (declaration) of a POU or data type.</summary>
    public interface ISignature
    {
    }

    /// <summary>A variable of a signature.</summary>
    public interface IVariable
    {
    }
}

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>One node found by the cross reference search.</summary>
    public interface ICrossReferenceNode
    {
    }

    /// <summary>Maps line numbers of a generated text back to the source.</summary>
    public class LineNumberMapper
    {
    }

    /// <summary>An object that maps its own line numbers.</summary>
    public interface ISupportExternalLineNumberMapping
    {
    }

    /// <summary>An embedded object that maps its own line numbers.</summary>
    public interface ISupportEmbeddedExternalLineNumberMapping
    {
    }
}

namespace PELTELOR.ElreVia.TextDocument
{
    /// <summary>A text document of the editors.</summary>
    public interface ITextDocument
    {
    }
}

namespace PELTELOR.ElreVia.VarDeclObject
{
    /// <summary>One variable declaration.</summary>
    public interface IVarDeclaration
    {
    }
}

namespace PELTELOR.ElreVia.ImplementationObject
{
    /// <summary>Creates implementations in one programming language.</summary>
    public interface IImplementationObjectFactory
    {
    }
}
