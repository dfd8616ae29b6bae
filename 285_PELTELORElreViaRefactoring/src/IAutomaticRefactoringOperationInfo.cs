namespace PELTELOR.ElreVia.Refactoring
{
    using System;

    [global::PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute]
	public interface IAutomaticRefactoringOperationInfo
	{
        Guid Id { get; }

        string Description { get; }
    }
}
