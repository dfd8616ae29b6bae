namespace PELTELOR.ElreVia.Refactoring
{
    #region using

    using System;
    using PELTELOR.ElreVia.Core.LanguageModel;
    #endregion using

    /// <summary>
    /// A property rename also touches its accessor signatures, identified here with the property
    /// guid.
    /// </summary>
    [global::PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringRenamePropertyOperation : IRefactoringRenameOperation
    {
        ISignature Setter { get; }

        ISignature Getter { get; }

        Guid PropertyGuid { get; }
	}
}
