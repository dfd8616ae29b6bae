/*
 * The two base TryQueryAndPerform calls both take a context Guid and a project handle, then an
 * object Guid. The variable form adds a signature Guid and the variable's current name before the
 * new name.
 */
namespace _3S.CoDeSys.Refactoring
{
    using System;

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IAutomaticRefactoringHelper
	{
        AutomaticRefactoringQueryResult TryQueryAndPerformRenameOfObject(
            Guid contextGuid,
            int nProjectHandle,
            Guid objectGuid,
            string stNewName);

        AutomaticRefactoringQueryResult TryQueryAndPerformRenameOfVariable(
            Guid contextGuid,
            int nProjectHandle,
            Guid objectGuid,
            Guid signatureGuid,
            string stVariable,
            string stNewName);
    }
}
