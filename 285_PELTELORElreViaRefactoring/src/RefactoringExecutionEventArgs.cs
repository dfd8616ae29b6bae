/*
 * Execution event data that adds an initial-execution flag and a required failure callback,
 * exposed as MarkAsFailure.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;

    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedClassAttribute]
	public class RefactoringExecutionEventArgs : AbstractRefactoringExecutionEventArgs
    {
        public bool InitialExecution { get; private set; }

        public RefactoringExecutionEventArgs(
            int sourceProject, 
            int destinationProject, 
            IMultiRefactoringOperation operation,
            ICrossRefCollection crossReferences,
            bool bInitialExecution,
            MarkAsFailureCallback failureCallback)
            : base(sourceProject, destinationProject, operation, crossReferences)
        {
            // This check runs after the base constructors, so a null operation or null
            // cross-references throw first.
            if (failureCallback == null)
            {
                throw new ArgumentNullException("failureCallback");
            }
            InitialExecution = bInitialExecution;
            MarkAsFailure = failureCallback;
        }

        /// <summary>
        /// Always non-null after construction, so handlers may call it without a null check.
        /// </summary>
        public MarkAsFailureCallback MarkAsFailure { get; private set; }
	}
}
