/*
 * Rename of a variable, adding the IVariable itself to the shared rename data.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using _3S.CoDeSys.Core.LanguageModel;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringRenameVariableOperation : IRefactoringRenameOperation
    {
        IVariable Variable { get; }
    }
}
