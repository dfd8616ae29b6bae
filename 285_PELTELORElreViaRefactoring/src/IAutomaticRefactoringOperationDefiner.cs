/*
 * Supplies three pair sequences: context Guids with strings, operation Guids with strings, and
 * Guid-to-Guid pairs. Unlike a dictionary, these sequences may repeat a key.
 */
namespace _3S.CoDeSys.Refactoring
{
    using System;
    using System.Collections.Generic;

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IAutomaticRefactoringOperationDefiner
	{
        IEnumerable<KeyValuePair<Guid, string>> DefinedContexts { get; }

        IEnumerable<KeyValuePair<Guid, string>> DefinedOperations { get; }

        IEnumerable<KeyValuePair<Guid, Guid>> AvailableOperations { get; }
    }
}
