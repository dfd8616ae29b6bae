/*
 * Exception that wraps another one, reusing its message and keeping it as InnerException. The
 * protected constructor supports serialization.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;
    using System.Runtime.Serialization;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedClassAttribute]
	public class RefactoringApplyChangesFailedException : Exception
	{
        public RefactoringApplyChangesFailedException(Exception inner)
            : base(inner.Message, inner)
        {
        }

        /// <summary>
        /// Standard serialization constructor that passes the data straight to Exception.
        /// </summary>
        protected RefactoringApplyChangesFailedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
	}
}
