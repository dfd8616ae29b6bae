/*
 * Read-only view of one context: a Guid identity, a description string and a collection of
 * operation Guids.
 */
namespace _3S.CoDeSys.Refactoring
{
    using System;
    using System.Collections.Generic;

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IAutomaticRefactoringOperationContext
	{
        Guid Id { get; }

        string Description { get; }

        ICollection<Guid> AvailableOperations { get; }
    }
}
