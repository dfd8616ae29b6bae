/*
 * Rename of a signature with one settable flag; it is the only member with a setter among these
 * operation interfaces.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using _3S.CoDeSys.Core.LanguageModel;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringRenameSignatureOperation : IRefactoringRenameOperation
    {
        bool ReloadAffectedModulesForCrossRefRetrieval { get; set; }
    }
}
