/*
 * Rename of an object located by project handle and object Guid; it also exposes the object's
 * meta-object stub beside the inherited signature and names.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;
    using _3S.CoDeSys.Core.Objects;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringRenameLanguageModelProvidingObjectOperation : IRefactoringRenameOperation
    {
        int ProjectHandle { get; }

        Guid ObjectGuid { get; }

        IMetaObjectStub MetaObjectStub { get; }
    }
}
