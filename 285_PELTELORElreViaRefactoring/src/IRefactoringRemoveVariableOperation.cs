namespace PELTELOR.ElreVia.Refactoring
{
    #region using

    using PELTELOR.ElreVia.Core.LanguageModel;
    #endregion using

    /// <summary>
    /// Removal of a variable; Name is kept because the variable object may no longer resolve
    /// afterwards.
    /// </summary>
    [global::PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringRemoveVariableOperation : IRefactoringOperation
    {
        ISignature Signature { get; }

        string Name { get; }

        IVariable Variable { get; }
    }
}
