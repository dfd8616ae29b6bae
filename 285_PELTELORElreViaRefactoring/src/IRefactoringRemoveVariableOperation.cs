/*
 * Remove-variable data: the signature, the variable's name and the IVariable itself.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using _3S.CoDeSys.Core.LanguageModel;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringRemoveVariableOperation : IRefactoringOperation
    {
        ISignature Signature { get; }

        string Name { get; }

        IVariable Variable { get; }
    }
}
