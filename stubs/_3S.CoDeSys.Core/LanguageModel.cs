// Stand-in for the language model and symbol configuration of the CODESYS SDK (_3S.CoDeSys.Core.LanguageModel,
// _3S.CoDeSys.SymbolConfigObject): the signatures (POUs and data types) a compiled application knows and the variables a
// symbol configuration exports, as the HMI device editor (234) reads them; the variables and cross references
// (_3S.CoDeSys.LanguageModelUtilities) that the refactoring contracts (285) name in their signatures.
using System;
using System.Collections.Generic;
using _3S.CoDeSys.Core.Objects;

namespace _3S.CoDeSys.Core.LanguageModel
{
    public enum Operator
    {
        Program,
        FunctionBlock,
        Function,
        DataType
    }

    public enum SignatureFlag
    {
        Struct,
        Union,
        Enum
    }

    /// <summary>The declaration of a POU or data type.</summary>
    public interface ISignature
    {
        string OrgName { get; }
        string LibraryPath { get; }
        Operator POUType { get; }
        bool GetFlag(SignatureFlag flag);
    }

    /// <summary>A scope in which names are looked up.</summary>
    public interface IPrecompileScope
    {
        /// <summary>The signature of the global name, or null.</summary>
        ISignature FindSignatureGlobal(string stName);
    }

    /// <summary>The libraries an application uses.</summary>
    public interface ILibraryTable
    {
        IPreCompileContext9 GetLibraryContextByNamespace(string stNamespace, IPreCompileContext9 context);
    }

    /// <summary>The precompiled state of an application or library.</summary>
    public interface IPreCompileContext9 : ICompileContext
    {
        string LibraryPath { get; }
        ILibraryTable LibraryTable { get; }
        IPrecompileScope CreatePrecompileScope(Guid objectGuid);
    }

    public class CompileEventArgs : EventArgs
    {
        public CompileEventArgs(Guid applicationGuid)
        {
            ApplicationGuid = applicationGuid;
        }

        public Guid ApplicationGuid { get; private set; }
    }

    public delegate void CompileEventHandler(object sender, CompileEventArgs e);

    public interface ILanguageModelManager15 : ILanguageModelManager2
    {
        /// <summary>Raised after the code of an application was generated.</summary>
        event CompileEventHandler AfterGenerateCode;
    }

    public interface ILanguageModelManager20 : ILanguageModelManager15
    {
    }

    /// <summary>A variable of a signature.</summary>
    public interface IVariable
    {
    }
}

namespace _3S.CoDeSys.LanguageModelUtilities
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


namespace _3S.CoDeSys.SymbolConfigObject
{
    /// <summary>A variable a symbol configuration exports.</summary>
    public interface ISymbolConfigVariable
    {
        string Name { get; }
        string Type { get; }
    }

    public interface ISymbolConfigVariable2 : ISymbolConfigVariable
    {
        /// <summary>The base type with its namespace for types of libraries (else empty).</summary>
        string FullQualifiedBaseType { get; }
    }

    /// <summary>A POU or data type of a symbol configuration, with its exported variables.</summary>
    public interface ISymbolConfigSignature
    {
        string Name { get; }
        string LibraryId { get; }
        IEnumerable<ISymbolConfigVariable> Variables { get; }
    }

    /// <summary>The symbol configuration of an application.</summary>
    public interface ISymbolConfigObject : IObject
    {
        ISymbolConfigSignature[] SelectedSignatures { get; }
        ISymbolConfigSignature[] SelectedTypes { get; }
        ISymbolConfigSignature[] GetAvailableDatatypeSignatures(bool bIncludeLibraries);
    }
}
