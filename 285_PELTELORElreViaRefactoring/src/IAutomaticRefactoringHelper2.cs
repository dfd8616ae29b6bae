/*
 * Adds overloads of both rename calls that insert an operation Guid right after the context Guid.
 * Because the parameter lists differ, implementers must provide both the inherited and the new
 * overloads.
 */
namespace _3S.CoDeSys.Refactoring
{
    using System;

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IAutomaticRefactoringHelper2 : IAutomaticRefactoringHelper
    {
        AutomaticRefactoringQueryResult TryQueryAndPerformRenameOfObject(
            Guid contextGuid,
            Guid operationGuid,
            int nProjectHandle,
            Guid objectGuid,
            string stNewName);

        AutomaticRefactoringQueryResult TryQueryAndPerformRenameOfVariable(
            Guid contextGuid,
            Guid operationGuid,
            int nProjectHandle,
            Guid objectGuid,
            Guid signatureGuid,
            string stVariable,
            string stNewName);
    }
}
