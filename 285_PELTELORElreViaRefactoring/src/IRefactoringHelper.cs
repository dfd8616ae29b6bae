/*
 * Covers text replacement, creation of cross-reference collections, lookup of external refactoring
 * supporters, performing refactoring on embedded objects, and an online check. The three
 * ReplaceText overloads locate the text differently: by explicit position, offset and length; by a
 * cross-reference node; or by a rename operation plus a node. CreateCrossRefCollection pairs the
 * nodes either with one operation for all of them or with a CrossRefNodeMapper that picks an
 * operation per node.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;
    using System.Diagnostics.CodeAnalysis;
    using _3S.CoDeSys.Core.Objects;
    using _3S.CoDeSys.LanguageModelUtilities;
    using _3S.CoDeSys.TextDocument;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringHelper
	{
        bool ReplaceText(string stOldText, string stNewText, IEmbeddedObject embeddedObject, ITextDocument textDocument, long position, short positionOffset, int length);

        bool ReplaceText(string stOldText, string stNewText, IEmbeddedObject embeddedObject, ITextDocument textDocument, ICrossReferenceNode crossReferenceNode);

        bool ReplaceText(IRefactoringRenameOperation refRenameOperation, IEmbeddedObject embeddedObject, ITextDocument textDocument, ICrossReferenceNode crossReferenceNode);

        ICrossRefCollection CreateCrossRefCollection(
            [SuppressMessage("Gendarme.Rules.Performance", "AvoidRepetitiveCallsToPropertiesRule", Justification = "Gendarme false positive.")] 
                    System.Collections.Generic.IEnumerable<ICrossReferenceNode> nodes,
            IRefactoringOperation operation);

        ICrossRefCollection CreateCrossRefCollection(
            [SuppressMessage("Gendarme.Rules.Performance", "AvoidRepetitiveCallsToPropertiesRule", Justification = "Gendarme false positive.")]
                    System.Collections.Generic.IEnumerable<ICrossReferenceNode> nodes,
            CrossRefNodeMapper operationMapping);

        /// <summary>
        /// Supporter lookups follow the Try pattern, returning a bool with the supporter in the out
        /// parameter. One form matches by object type plus embedded types, the other by a single
        /// embedded type.
        /// </summary>
        bool FindExternalRefactoringSupporterFor(Type operation, Type objectType, Type[] embeddedTypes, out ISupportExternalRefactoring supporter);

        bool FindExternalRefactoringSupporterFor(Type operation, Type embeddedObjectType, out ISupportEmbeddedExternalRefactoring supporter);

        bool CheckRefactoringSupportForEmbeddedObjects(Type operation, params IEmbeddedObject[] candidates);

        /// <summary>
        /// candidates is a params array, so zero or more embedded objects may be passed.
        /// </summary>
        bool PerformRefactoringForEmbeddedObjects(RefactoringExecutionPerformerEventArgs refactoringEvent, ICrossRefCollection crossReferences, params IEmbeddedObject[] candidates);

        bool IsAnyDeviceInPrimaryProjectOnline();

        bool PerformRenameInText(ICrossRefCollection crossReferences, IEmbeddedObject embeddedObject, ITextDocument textDocument);
    }
}
