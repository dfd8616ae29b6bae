namespace PELTELOR.ElreVia.Refactoring
{
    #region using

    using PELTELOR.ElreVia.Core.LanguageModel;
    #endregion using

    /// <summary>
    /// Rename of one variable declared in Signature.
    /// </summary>
    [global::PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringRenameVariableOperation : IRefactoringRenameOperation
    {
        IVariable Variable { get; }
    }
}
