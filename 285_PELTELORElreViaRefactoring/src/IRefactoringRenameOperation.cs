namespace PELTELOR.ElreVia.Refactoring
{
    #region using

    using PELTELOR.ElreVia.Core.LanguageModel;
    #endregion using

    /// <summary>
    /// Common shape of rename operations: the signature concerned, plus the old and new name.
    /// </summary>
    [global::PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringRenameOperation : IRefactoringOperation
    {
        ISignature Signature { get; }

        string OldName { get; }

        string NewName { get; }
    }
}
