/*
 * Adds one test of whether an additional node is affected, given a base node and the operation
 * that caused it.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using _3S.CoDeSys.LanguageModelUtilities;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringOperation2 : IRefactoringOperation
    {
        bool IsAffectedBy(ICrossReferenceNode additionalNode, ICrossReferenceNode baseNode, IRefactoringOperation causativeOperation);
    }
}
