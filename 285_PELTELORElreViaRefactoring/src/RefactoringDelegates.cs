/*
 * Delegate mapping one cross-reference node to an operation; CreateCrossRefCollection in
 * IRefactoringHelper accepts one to assign operations per node.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;
    using _3S.CoDeSys.LanguageModelUtilities;

    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedDelegateAttribute]
	public delegate IRefactoringOperation CrossRefNodeMapper(ICrossReferenceNode node);
}
