namespace PELTELOR.ElreVia.Refactoring
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;
    using PELTELOR.ElreVia.Core.UI;
    using PELTELOR.ElreVia.ImplementationObject;
    #endregion using

    /// <summary>
    /// Which automatic refactorings exist per context, and whether the user enabled them.
    /// </summary>
    [global::PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringConfiguration
	{
        void ShowConfigurationDialog();

        ICollection<IAutomaticRefactoringOperationContext> DefinedAutomaticRefactoringContexts { get; }

        ICollection<IAutomaticRefactoringOperationInfo> DefinedAutomaticRefactoringOperations { get; }

        IAutomaticRefactoringOperationContext ContextByGuid(Guid guid);

        IAutomaticRefactoringOperationInfo OperationByGuid(Guid guid);

        /// <summary>
        /// Available means defined for the context; enabled is the user's setting on top of that.
        /// </summary>
        bool IsAvailable(IAutomaticRefactoringOperationContext context, IAutomaticRefactoringOperationInfo operation);

        bool IsEnabled(IAutomaticRefactoringOperationContext context, IAutomaticRefactoringOperationInfo operation);

        void SetEnabled(IAutomaticRefactoringOperationContext context, IAutomaticRefactoringOperationInfo operation, bool bEnabled);

        /// <summary>
        /// Implementation language used when a refactoring has to create new implementations.
        /// </summary>
        IImplementationObjectFactory LanguageForCreatedImplementations { get; set; }

        ICollection<IImplementationObjectFactory> AvailableImplementationFactories { get; }
    }
}
