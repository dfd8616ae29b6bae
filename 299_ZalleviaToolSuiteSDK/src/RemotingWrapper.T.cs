using System;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK
{
    /// <summary>
    /// Base of the wrappers around an object of another process or application domain: every call
    /// goes through SafeInvoke, and a failure of the remote link (see
    /// <see cref="RemotingHelper.DefaultExceptionHandler"/>) marks the context invalid, raises
    /// <see cref="RemotingWrapper.RemoteLinkLost"/> and gives the default result instead of the exception.
    /// Any other exception is passed on.
    /// </summary>
    public abstract class RemotingWrapper<T> : RemotingWrapper where T : class
    {
        protected RemotingWrapper(T wrappedObject, WrapperContext context)
            : base(context)
        {
            WrappedObject = wrappedObject;
        }

        /// <summary>
        /// The object the calls go to.
        /// </summary>
        protected T WrappedObject { get; }

        /// <summary>
        /// Decides about an exception of a call: true when it is a lost remote link, which is then
        /// handled here.
        /// </summary>
        protected virtual bool HandleExceptionImpl(Exception ex, T wrappedObject)
        {
            if (!RemotingHelper.DefaultExceptionHandler(ex))
            {
                return false;
            }

            Context?.ResetValid();
            OnRemoteLinkLost(ex);
            return true;
        }

        /// <summary>True when the call went through; false when a remoting fault was handled.</summary>
        protected bool SafeInvoke(Action<T> action)
        {
            var succeeded = true;
            RemotingHelper.SafeInvoke(() => action(WrappedObject), ex =>
            {
                succeeded = false;
                return HandleExceptionImpl(ex, WrappedObject);
            });
            return succeeded;
        }

        /// <summary>The value, or the given default (else the type's default) when a remoting fault was handled.</summary>
        protected TResult SafeInvoke<TResult>(Func<T, TResult> func, Func<TResult> createDefaultValue = null)
        {
            return RemotingHelper.SafeInvoke(() => func(WrappedObject), createDefaultValue, ex => HandleExceptionImpl(ex, WrappedObject));
        }

        /// <summary>
        /// Calls a member of a later version of the wrapped interface; nothing happens when the remote object does not
        /// implement that version.
        /// </summary>
        protected void SafeInvoke<TDerived>(Action<TDerived> action) where TDerived : class, T
        {
            RemotingHelper.SafeInvoke(() =>
            {
                if (WrappedObject is TDerived derived)
                {
                    action(derived);
                }
            }, ex => HandleExceptionImpl(ex, WrappedObject));
        }

        /// <summary>
        /// Reads a member of a later version of the wrapped interface; the default value when the remote object does not
        /// implement that version.
        /// </summary>
        protected TResult SafeInvoke<TDerived, TResult>(Func<TDerived, TResult> func, Func<TResult> createDefaultValue = null) where TDerived : class, T
        {
            return RemotingHelper.SafeInvoke(
                () => WrappedObject is TDerived derived ? func(derived) : (createDefaultValue != null ? createDefaultValue() : default(TResult)),
                createDefaultValue, ex => HandleExceptionImpl(ex, WrappedObject));
        }

        protected Task SafeInvokeAsync(Func<T, Task> func)
        {
            return RemotingHelper.SafeInvokeAsync(() => func(WrappedObject), ex => HandleExceptionImpl(ex, WrappedObject));
        }

        protected Task<TResult> SafeInvokeAsync<TResult>(Func<T, Task<TResult>> func, Func<TResult> createDefaultValue = null)
        {
            return RemotingHelper.SafeInvokeAsync(() => func(WrappedObject), createDefaultValue, ex => HandleExceptionImpl(ex, WrappedObject));
        }
            /// <summary>Awaits a member of a later version of the wrapped interface; completes at once when it is not implemented.</summary>
        protected Task SafeInvokeAsync<TDerived>(Func<TDerived, Task> func) where TDerived : class, T
        {
            return RemotingHelper.SafeInvokeAsync(() => WrappedObject is TDerived derived ? func(derived) : Task.CompletedTask,
                ex => HandleExceptionImpl(ex, WrappedObject));
        }

        /// <summary>Awaits a member of a later version of the wrapped interface; the default value when it is not implemented.</summary>
        protected Task<TResult> SafeInvokeAsync<TDerived, TResult>(Func<TDerived, Task<TResult>> func) where TDerived : class, T
        {
            return RemotingHelper.SafeInvokeAsync(() => WrappedObject is TDerived derived ? func(derived) : Task.FromResult(default(TResult)), null,
                ex => HandleExceptionImpl(ex, WrappedObject));
        }
    }
}
