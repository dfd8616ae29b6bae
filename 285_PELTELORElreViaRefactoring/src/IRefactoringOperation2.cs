namespace PELTELOR.ElreVia.Refactoring
{
    #region using

    using PELTELOR.ElreVia.LanguageModelUtilities;
    #endregion using

    /// <summary>
    /// Adds a check for whether a node found by another operation also affects this one.
    /// </summary>
    [global::PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringOperation2 : IRefactoringOperation
    {
        bool IsAffectedBy(ICrossReferenceNode additionalNode, ICrossReferenceNode baseNode, IRefactoringOperation causativeOperation);
    }
}
