namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>
    /// Implemented by components that add their own operations during collection; they may cancel
    /// through the args.
    /// </summary>
    [global::PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute]
	public interface IProvideDependentRefactorings
    {
        void ProvideDependentRefactorings(RefactoringCollectDependingRefactoringsEventArgs args);
    }
}
