/*
 * Extends the helper with overloads that work on a text document without an embedded object,
 * standard operations on documents and on text snippets, creation of text documents from
 * position-keyed lines, and composition and lookup of line number mappers. Snippets and lines are
 * paired with long position ids, the same key type that SplitByPositionId in ICrossRefCollection
 * uses.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;
    using System.Collections.Generic;
    using _3S.CoDeSys.Core.Objects;
    using _3S.CoDeSys.LanguageModelUtilities;
    using _3S.CoDeSys.TextDocument;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringHelper3 : IRefactoringHelper2
    {
        bool IsAnyApplicationInPrimaryProjectOnline();

        /// <summary>
        /// nPosition and nLength are passed by ref, so the implementation may write adjusted values
        /// back to the caller.
        /// </summary>
        string GetContentString(ITextDocument textDocument, ref long nPosition, ref int nLength, bool bWord);

        bool ReplaceText(string stOldText, string stNewText, ITextDocument textDocument, long position, short positionOffset, int length);

        bool ReplaceText(string stOldText, string stNewText, ITextDocument textDocument, ICrossReferenceNode crossReferenceNode);

        bool ReplaceText(IRefactoringRenameOperation refRenameOperation, ITextDocument textDocument, ICrossReferenceNode crossReferenceNode);

        bool PerformRenameInText(ICrossRefCollection crossReferences, Guid objectGuid, ITextDocument textDocument);

        bool PerformRemoveVariableInText(ICrossRefCollection crossReferences, Guid objectGuid, ITextDocument textDocument);

        bool PerformAddVariableInText(ICrossRefCollection crossReferences, Guid objectGuid, ITextDocument textDocument);

        bool SupportsStandardOperationForText(Type operation);

        bool PerformStandardOperationForTextDocument(RefactoringExecutionPerformerEventArgs refactoringEvent, ICrossRefCollection crossReferences, Guid objectGuid, ITextDocument textDocument);

        /// <summary>
        /// Reports the modification state through an out list of bools alongside the overall bool
        /// result.
        /// </summary>
        bool PerformStandardOperationForTextSnippets(RefactoringExecutionPerformerEventArgs refactoringEvent, ICrossRefCollection crossReferences, Guid objectGuid, IList<KeyValuePair<long, string>> textSnippets, out IList<bool> textModified);

        /// <summary>
        /// The snippet is passed by ref, so changed text comes back through the caller's own
        /// variable.
        /// </summary>
        bool PerformStandardOperationForTextSnippet(RefactoringExecutionPerformerEventArgs refactoringEvent, ICrossRefCollection crossReferences, Guid objectGuid, long position, ref string textSnippet);

        ITextDocument CreateTextDocument(IEnumerable<KeyValuePair<long, string>> linePairs);

        ITextDocument CreateTextDocument(long positionId, string stText);

        string GetLineById(ITextDocument textDocument, long positionId);

        /// <summary>
        /// Three Combine overloads take a pair, a params array or a generic enumerable. The generic
        /// form accepts any IEnumerable&lt;LineNumberMapper&gt; type without the caller first
        /// converting it to an array.
        /// </summary>
        LineNumberMapper Combine(LineNumberMapper first, LineNumberMapper second);

        LineNumberMapper Combine(params LineNumberMapper[] mappers);

        LineNumberMapper Combine<T>(T mappers) where T : IEnumerable<LineNumberMapper>;
        
        LineNumberMapper FakeLineNumberMapper { get; }

        /// <summary>
        /// Like the supporter lookups in IRefactoringHelper, these return a mapper and hand back
        /// the supporter through an out parameter.
        /// </summary>
        LineNumberMapper FindLineNumberMapper(IMetaObject mo, out ISupportExternalLineNumberMapping supporter);

        LineNumberMapper FindLineNumberMapper(IMetaObject mo, IEmbeddedObject embeddedObject, out ISupportEmbeddedExternalLineNumberMapping supporter);
    }
}
