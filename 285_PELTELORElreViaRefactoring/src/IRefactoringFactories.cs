/*
 * Creates rename operations for signatures, variables and properties, each with one overload
 * taking language-model objects and another taking Guids and names. A combiner builds a
 * multi-operation from a sequence. Every rename factory takes a reason string and the new name.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;
    using _3S.CoDeSys.Core.LanguageModel;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using _3S.CoDeSys.VarDeclObject;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringFactories
    {
        IRefactoringRenameSignatureOperation CreateRenameSignatureOperation(ISignature signature, string stReason, string newName);

        IRefactoringRenameVariableOperation CreateRenameVariableOperation(ISignature signature, IVariable variable, string stReason, string newName);

        /// <summary>
        /// The Guid-based overloads identify the signature by object Guid and the variable or
        /// property by name, for callers that hold no ISignature.
        /// </summary>
        IRefactoringRenameSignatureOperation CreateRenameSignatureOperation(Guid signatureObjectGuid, string stReason, string newName);

        IRefactoringRenameVariableOperation CreateRenameVariableOperation(Guid signatureObjectGuid, string stVariable, string stReason, string newName);

        IRefactoringRenamePropertyOperation CreateRenamePropertyOperation(
            Guid signatureObjectGuid,
            string stProperty,
            string stReason,
            string newName);

        /// <summary>
        /// The object form of the property rename takes the owning signature, the property Guid,
        /// and separate getter and setter signatures.
        /// </summary>
        IRefactoringRenamePropertyOperation CreateRenamePropertyOperation(
            ISignature pouSignature,
            string stProperty,
            Guid propertyGuid,
            ISignature getter,
            ISignature setter,
            string stReason,
            string newName);

        /// <summary>
        /// The result is itself an IRefactoringOperation, so it can be nested inside another
        /// combination.
        /// </summary>
        IMultiRefactoringOperation CreateMultiRefactoringOperation(IEnumerable<IRefactoringOperation> operations);
	}
}
