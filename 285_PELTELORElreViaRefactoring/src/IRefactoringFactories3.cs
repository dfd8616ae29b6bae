/*
 * Adds factories for remove-variable and add-variable operations, each in a signature-object form
 * and a Guid form.
 */
namespace _3S.CoDeSys.Refactoring
{
    using System;
    using _3S.CoDeSys.Core.LanguageModel;
    using _3S.CoDeSys.VarDeclObject;

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringFactories3 : IRefactoringFactories2
    {
        /// <summary>
        /// Reason and acknowledgement default to null and false, so only the signature and the
        /// variable are required.
        /// </summary>
        IRefactoringRemoveVariableOperation CreateRemoveVariableOperation(ISignature signature, IVariable variable, string stReason = null, bool bAcknowledged = false);

        IRefactoringRemoveVariableOperation CreateRemoveVariableOperation(Guid signatureObjectGuid, string stVariable, string stReason = null, bool bAcknowledged = false);

        /// <summary>
        /// The declaration may be omitted and then defaults to null, like the reason.
        /// </summary>
        IRefactoringAddVariableOperation CreateAddVariableOperation(Guid signatureObjectGuid, IVarDeclaration declaration = null, string stReason = null);

        IRefactoringAddVariableOperation CreateAddVariableOperation(ISignature signature, IVarDeclaration declaration = null, string stReason = null);
    }
}
