/*
 * Adds one property exposing an empty cross-reference collection to the base helper contract.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    #endregion using
    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringHelper2 : IRefactoringHelper
    {
        ICrossRefCollection EmptyCrossReferenceCollection { get; }
    }
}
