namespace PELTELOR.ElreVia.Refactoring
{
    #region using

    #endregion using
    /// <summary>
    /// Shared empty collection, to pass where no references exist instead of null.
    /// </summary>
    [global::PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringHelper2 : IRefactoringHelper
    {
        ICrossRefCollection EmptyCrossReferenceCollection { get; }
    }
}
