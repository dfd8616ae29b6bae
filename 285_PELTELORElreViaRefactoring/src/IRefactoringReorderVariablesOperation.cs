/*
 * Reorder data: the signature, a scope hint, and two arrays holding string identifiers and integer
 * sort indices.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using _3S.CoDeSys.Core.LanguageModel;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringReorderVariablesOperation : IRefactoringOperation
    {
        ISignature Signature { get; }

        string ScopeHint { get; }

        string[] VariableIdentifiers { get; }

        int[] SortIndices { get; }
    }
}
