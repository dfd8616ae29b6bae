namespace PELTELOR.ElreVia.Refactoring
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A context in which automatic refactorings can be offered; lists the ids of its operations.
    /// </summary>
    [global::PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute]
	public interface IAutomaticRefactoringOperationContext
	{
        Guid Id { get; }

        string Description { get; }

        ICollection<Guid> AvailableOperations { get; }
    }
}
