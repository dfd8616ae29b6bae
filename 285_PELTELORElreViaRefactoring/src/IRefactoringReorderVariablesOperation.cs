namespace PELTELOR.ElreVia.Refactoring
{
    #region using

    using PELTELOR.ElreVia.Core.LanguageModel;
    #endregion using

    [global::PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringReorderVariablesOperation : IRefactoringOperation
    {
        ISignature Signature { get; }

        string ScopeHint { get; }

        /// <summary>
        /// VariableIdentifiers and SortIndices are read as parallel arrays of the same length.
        /// </summary>
        string[] VariableIdentifiers { get; }

        int[] SortIndices { get; }
    }
}
