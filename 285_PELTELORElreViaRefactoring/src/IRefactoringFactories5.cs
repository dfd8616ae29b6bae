namespace _3S.CoDeSys.Refactoring
{
    using System;
    using _3S.CoDeSys.Core.LanguageModel;
    using _3S.CoDeSys.VarDeclObject;

    /// <summary>
    /// Factory interface for objects for performing refactorings.
    /// </summary>
    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
    public interface IRefactoringFactories5 : IRefactoringFactories4
    {
        /// <summary>
        /// Creates operation object to rename a transition.
        /// </summary>
        /// <param name="signatureObjectGuid">
        /// Object Guid of the POU where the transition to be renamed is declared.
        /// </param>
        /// <param name="stTransition">
        /// Name of the transition to be renamed.
        /// </param>
        /// <param name="stReason">
        /// Reason of refactoring.
        /// This should be a human-readable description like "rename".
        /// This text is shown in the user interface.
        /// </param>
        /// <param name="newName">
        /// New name for the transition.
        /// </param>
        /// <returns>
        /// Refactoring operation object.
        /// </returns>
        IRefactoringRenameTransitionOperation CreateRenameTransitionOperation (
            Guid signatureObjectGuid,
            string stTransition,
            string stReason,
            string newName);


        /// <summary>
        /// Creates operation object to rename a transition.
        /// </summary>
        /// <param name="pouSignature">
        /// POU where transition declared.
        /// </param>
        /// <param name="stTransition">
        /// Name of the transition to be renamed.
        /// </param>
        /// <param name="transition">
        /// Transition
        /// </param>
        /// <param name="stReason">
        /// Reason of refactoring.
        /// This should be a human-readable description like "rename".
        /// This text is shown in the user interface.
        /// </param>
        /// <param name="newName">
        /// New name for the transition.
        /// </param>
        /// <returns>
        /// Refactoring operation object.
        /// </returns>
        IRefactoringRenameTransitionOperation CreateRenameTransitionOperation (
            ISignature pouSignature,
            string stTransition,
            ISignature transition,
            string stReason,
            string newName);
    }
}
