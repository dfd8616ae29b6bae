/*
 * Event data for an aborted refactoring, recording whether the user cancelled and an optional
 * exception on top of the execution data.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedClassAttribute]
	public class RefactoringAbortedEventArgs : AbstractRefactoringExecutionEventArgs
    {
        public Exception Exception { get; private set; }

        public RefactoringAbortedEventArgs(
            int sourceProject,
            int destinationProject,
            IMultiRefactoringOperation operation,
            ICrossRefCollection crossRefs,
            bool userCancelled,
            Exception exception = null
            )
            : base(sourceProject, destinationProject, operation, crossRefs)
        {
            // Neither value is checked. exception defaults to null, so an abort created without
            // one has a null Exception whatever UserCancelled says.
            UserCancelled = userCancelled;
            Exception = exception;
        }

        public bool UserCancelled { get; private set; }
	}
}
