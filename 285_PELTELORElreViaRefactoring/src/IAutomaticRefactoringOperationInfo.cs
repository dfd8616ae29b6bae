/*
 * Identity and description of one operation, looked up by its Guid.
 */
namespace _3S.CoDeSys.Refactoring
{
    using System;

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IAutomaticRefactoringOperationInfo
	{
        Guid Id { get; }

        string Description { get; }
    }
}
