/*
 * Single callback that receives the collect-dependencies event data, through which further
 * operations are added.
 */
namespace _3S.CoDeSys.Refactoring
{
    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IProvideDependentRefactorings
    {
        void ProvideDependentRefactorings(RefactoringCollectDependingRefactoringsEventArgs args);
    }
}
