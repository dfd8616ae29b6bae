/*
 * Wraps an AsyncJob<T> so that a caller can await the end of the job. The constructor points the
 * base class's four callbacks at private wrappers, and each wrapper forwards to the public
 * property of the same name. The answer wrapper and both exception wrappers then signal
 * _autoReset, which is what WaitForCompletionAsync waits on, so a waiter resumes only after the
 * matching user callback has run.
 */
using System;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.AsyncJobServer;
using Zallevia.Commissioning.Common.Interfaces.AsyncJobServer;
using Zallevia.Plugin.IOLink.Logic.Helper;

namespace Zallevia.Plugin.IOLink.Logic.Communication
{
  internal sealed class AwaitableJob<T> : AsyncJob<T>
  {
    #region Constructor

    public AwaitableJob() : base()
    {
      base.ExecuteMethod = ExecuteMethodInternal;
      base.AnswerMethod = AnswerMethodInternal;
      base.ExecuteExceptionMethod = ExecuteExceptionMethodInternal;
      base.AnswerExceptionMethod = AnswerExceptionMethodInternal;
    }

    #endregion

    #region Public properties

    /// <summary>
    /// These properties hide the base members of the same name. Callers set the user callbacks
    /// here, while the base class keeps calling the private wrappers.
    /// </summary>
    public Func<IAsyncJob, T> ExecuteMethod { get; set; }

    public Action<IAsyncJob, T> AnswerMethod { get; set; }

    public Action<IAsyncJob, Exception> ExecuteExceptionMethod { get; set; }

    public Action<IAsyncJob, Exception> AnswerExceptionMethod { get; set; }

    #endregion

    private readonly AsyncAutoResetEvent _autoReset = new AsyncAutoResetEvent();

    private T ExecuteMethodInternal(IAsyncJob asyncJob)
    {
      // There is no null check here, so ExecuteMethod must be assigned before the job runs.
      return ExecuteMethod(asyncJob);
    }

    private void AnswerMethodInternal(IAsyncJob asyncJob, T arg)
    {
      AnswerMethod?.Invoke(asyncJob, arg);
      _autoReset.Set();
    }

    private void ExecuteExceptionMethodInternal(IAsyncJob asyncJob, Exception exception)
    {
      ExecuteExceptionMethod?.Invoke(asyncJob, exception);
      _autoReset.Set();
    }

    private void AnswerExceptionMethodInternal(IAsyncJob asyncJob, Exception exception)
    {
      AnswerExceptionMethod?.Invoke(asyncJob, exception);
      _autoReset.Set();
    }

    public Task WaitForCompletionAsync()
    {
      return _autoReset.WaitAsync();
    }
  }
}
