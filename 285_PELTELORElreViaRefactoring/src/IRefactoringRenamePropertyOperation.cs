/*
 * Rename of a property, adding the setter and getter signatures and the property's Guid to the
 * shared rename data.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;
    using _3S.CoDeSys.Core.LanguageModel;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringRenamePropertyOperation : IRefactoringRenameOperation
    {
        ISignature Setter { get; }

        ISignature Getter { get; }

        Guid PropertyGuid { get; }
	}
}
