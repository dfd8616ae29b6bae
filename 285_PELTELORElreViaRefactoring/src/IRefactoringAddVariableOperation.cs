/*
 * Add-variable data: the target signature, name and declaration, call-parameter flags with a
 * default value, an assignment string and an integer position.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using _3S.CoDeSys.Core.LanguageModel;
    using _3S.CoDeSys.VarDeclObject;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringAddVariableOperation : IRefactoringOperation
    {
        ISignature Signature { get; }

        string Name { get; }

        IVarDeclaration VariableDeclaration { get; }

        /// <summary>
        /// Because this is a flags value, it may hold both placeholder and default-value bits at
        /// once.
        /// </summary>
        AddCallParameterMode CallParameterMode { get; }

        string DefaultParameterValue { get; }

        string ParameterAssignmentDeclaration { get; }

        int VariablePosition { get; }
    }
}
