namespace PELTELOR.ElreVia.Refactoring
{
    #region using

    using PELTELOR.ElreVia.Core.LanguageModel;
    using System.Diagnostics.CodeAnalysis;

    #endregion using

    [global::PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringRenameTransitionOperation : IRefactoringRenameOperation
    {
    }
}
