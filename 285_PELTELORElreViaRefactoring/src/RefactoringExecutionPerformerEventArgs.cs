/*
 * Performer event data whose StructuralRefactoringCallback event forwards each subscription to a
 * delegate given at construction, so the creator holds the handlers rather than this object.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;
    using System.Diagnostics.CodeAnalysis;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedClassAttribute]
	public class RefactoringExecutionPerformerEventArgs : RefactoringExecutionEventArgs
	{
        readonly Action<StructuralRefactoringCallback> _addStructuralCallback;

        public event StructuralRefactoringCallback StructuralRefactoringCallback
        {
            // Each += passes the handler straight to the stored delegate; nothing is kept in this
            // object.
            add
            {
                _addStructuralCallback(value);
            }
            // Unsubscribing always throws InvalidOperationException, so a handler, once added,
            // cannot be removed through this event.
            remove
            {
                throw new InvalidOperationException();
            }
        }

        public RefactoringExecutionPerformerEventArgs(
            int sourceProject,
            int destinationProject,
            IMultiRefactoringOperation operation,
            ICrossRefCollection crossReferences,
            bool bInitialExecution,
            MarkAsFailureCallback failureCallback,
            Action<StructuralRefactoringCallback> addStructuralCallback)
            : base(sourceProject, destinationProject, operation, crossReferences, bInitialExecution, failureCallback)
        {
            // This check runs last, after the base constructors have checked the operation, the
            // cross-references and the failure callback.
            if (addStructuralCallback == null)
            {
                throw new ArgumentNullException("addStructuralCallback");
            }
            _addStructuralCallback = addStructuralCallback;
        }
	}
}
