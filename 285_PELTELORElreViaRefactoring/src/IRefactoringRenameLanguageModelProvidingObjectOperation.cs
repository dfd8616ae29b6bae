namespace PELTELOR.ElreVia.Refactoring
{
    #region using

    using System;
    using PELTELOR.ElreVia.Core.Objects;
    #endregion using

    /// <summary>
    /// Rename of a project object that provides a language model, identified by project handle and
    /// guid.
    /// </summary>
    [global::PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringRenameLanguageModelProvidingObjectOperation : IRefactoringRenameOperation
    {
        int ProjectHandle { get; }

        Guid ObjectGuid { get; }

        IMetaObjectStub MetaObjectStub { get; }
    }
}
