/*
 * Configuration surface with a dialog, the defined contexts and operations with lookup by Guid,
 * per-pair availability and enabled state, and a settable implementation factory drawn from an
 * available set. IsAvailable and IsEnabled are separate queries, and SetEnabled writes only the
 * enabled state.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;
    using _3S.CoDeSys.Core.UI;
    using _3S.CoDeSys.ImplementationObject;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringConfiguration
	{
        void ShowConfigurationDialog();

        ICollection<IAutomaticRefactoringOperationContext> DefinedAutomaticRefactoringContexts { get; }

        ICollection<IAutomaticRefactoringOperationInfo> DefinedAutomaticRefactoringOperations { get; }

        /// <summary>
        /// The lookups return the same interface types that IsAvailable, IsEnabled and SetEnabled
        /// take, so their results can be passed straight on.
        /// </summary>
        IAutomaticRefactoringOperationContext ContextByGuid(Guid guid);

        IAutomaticRefactoringOperationInfo OperationByGuid(Guid guid);

        bool IsAvailable(IAutomaticRefactoringOperationContext context, IAutomaticRefactoringOperationInfo operation);

        bool IsEnabled(IAutomaticRefactoringOperationContext context, IAutomaticRefactoringOperationInfo operation);

        void SetEnabled(IAutomaticRefactoringOperationContext context, IAutomaticRefactoringOperationInfo operation, bool bEnabled);

        IImplementationObjectFactory LanguageForCreatedImplementations { get; set; }

        ICollection<IImplementationObjectFactory> AvailableImplementationFactories { get; }
    }
}
