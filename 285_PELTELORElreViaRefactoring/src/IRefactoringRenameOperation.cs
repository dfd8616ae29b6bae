/*
 * Shared rename data: the signature concerned and the old and new names. The object, property,
 * signature, transition and variable renames all extend it.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using _3S.CoDeSys.Core.LanguageModel;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringRenameOperation : IRefactoringOperation
    {
        ISignature Signature { get; }

        string OldName { get; }

        string NewName { get; }
    }
}
