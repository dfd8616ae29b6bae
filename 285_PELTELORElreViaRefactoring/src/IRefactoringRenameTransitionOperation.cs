/*
 * Marker interface that adds nothing to the shared rename data; only its type distinguishes
 * transition renames.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using _3S.CoDeSys.Core.LanguageModel;
    using System.Diagnostics.CodeAnalysis;

    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringRenameTransitionOperation : IRefactoringRenameOperation
    {
    }
}
