/*
 * Supports tests an object type together with its embedded types, and CheckNewName takes a rename
 * operation and a proposed name and returns a string.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;

    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringLanguageModelProvidingObjectNameChecker
    {
        bool Supports(Type objectType, Type[] embeddedObjectTypes);

        string CheckNewName(IRefactoringRenameLanguageModelProvidingObjectOperation operation, string stNewName);
	}
}
