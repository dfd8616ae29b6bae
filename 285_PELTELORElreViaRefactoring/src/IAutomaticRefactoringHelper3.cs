/*
 * Extends the helper with remove, add and move of a variable, plus a rename overload that takes an
 * acknowledged flag, all returning the same query result. The add and move calls take an
 * IVarDeclaration rather than a variable name.
 */
using System;
using _3S.CoDeSys.VarDeclObject;

namespace _3S.CoDeSys.Refactoring
{
    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IAutomaticRefactoringHelper3 : IAutomaticRefactoringHelper2
    {
        /// <summary>
        /// acknowledged defaults to false, so callers may omit it.
        /// </summary>
        AutomaticRefactoringQueryResult TryQueryAndPerformRemoveOfVariable(
            Guid contextGuid,
            Guid operationGuid,
            int nProjectHandle,
            Guid objectGuid,
            Guid signatureGuid,
            string stVariable,
            bool acknowledged = false);

        AutomaticRefactoringQueryResult TryQueryAndPerformAdditionOfVariable(
            Guid contextGuid,
            Guid operationGuid,
            int nProjectHandle,
            Guid objectGuid,
            Guid signatureGuid,
            IVarDeclaration variable,
            bool acknowledged = false);

        /// <summary>
        /// A move names its source by object Guid, signature Guid and old name, and its destination
        /// by the new object and signature Guids.
        /// </summary>
        AutomaticRefactoringQueryResult TryQueryAndPerformMoveOfVariable(
            Guid contextGuid,
            Guid operationGuid,
            int nProjectHandle,
            Guid oldObjectGuid,
            Guid oldSignatureGuid,
            string oldName,
            Guid newObjectGuid,
            Guid newSignatureGuid,
            IVarDeclaration variable,
            bool acknowledged = false);

        /// <summary>
        /// Here acknowledged has no default, so a seven-argument call resolves to the inherited
        /// overload from IAutomaticRefactoringHelper2 instead of this one.
        /// </summary>
        AutomaticRefactoringQueryResult TryQueryAndPerformRenameOfVariable(
            Guid contextGuid,
            Guid operationGuid,
            int nProjectHandle,
            Guid objectGuid,
            Guid signatureGuid,
            string stVariable,
            string stNewName,
            bool acknowledged);
    }
}
