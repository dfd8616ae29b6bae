/*
 * Adds one factory for renaming an object identified by project handle and object Guid; the
 * returned operation exposes both values.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;

    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringFactories2 : IRefactoringFactories
    {
        IRefactoringRenameLanguageModelProvidingObjectOperation CreateRenameLanguageModelProvidingObjectOperation(
            int nProjectHandle, Guid objectGuid, string stReason, string newName);
    }
}
