/*
 * Adds reorder-variable factories and a feasibility check. The object overload takes an IVariable
 * order and the Guid overload takes names; order, scope hint and reason all default to null.
 */
namespace _3S.CoDeSys.Refactoring
{
    using System;
    using System.Collections.Generic;
    using _3S.CoDeSys.Core.LanguageModel;

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringFactories4 : IRefactoringFactories3
    {
        IRefactoringReorderVariablesOperation CreateReorderVariablesOperation(
                ISignature signature,
                IList<IVariable> newOrder = null,
                string scopeHint = null,
                string stReason = null);

        IRefactoringReorderVariablesOperation CreateReorderVariablesOperation(
                Guid signatureGuid,
                IList<string> newOrder = null,
                string scopeHint = null,
                string stReason = null);

        /// <summary>
        /// Answers yes or no for a signature and hands a reason string back through the out
        /// parameter.
        /// </summary>
        bool ReorderVariablesIsPossible(
                ISignature signature,
                out string stReason);
    }
}
