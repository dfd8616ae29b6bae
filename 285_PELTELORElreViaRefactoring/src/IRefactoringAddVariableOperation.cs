namespace PELTELOR.ElreVia.Refactoring
{
    #region using

    using PELTELOR.ElreVia.Core.LanguageModel;
    using PELTELOR.ElreVia.VarDeclObject;
    #endregion using

    /// <summary>
    /// Addition of a variable, including how existing calls are updated to pass the new parameter.
    /// </summary>
    [global::PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringAddVariableOperation : IRefactoringOperation
    {
        ISignature Signature { get; }

        string Name { get; }

        IVarDeclaration VariableDeclaration { get; }

        /// <summary>
        /// Chooses between a placeholder, the DefaultParameterValue, or no change at call sites.
        /// </summary>
        AddCallParameterMode CallParameterMode { get; }

        string DefaultParameterValue { get; }

        string ParameterAssignmentDeclaration { get; }

        /// <summary>
        /// Position of the new variable among the declarations.
        /// </summary>
        int VariablePosition { get; }
    }
}
