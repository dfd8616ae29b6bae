/*
 * Bridges a plugin's asynchronous method to a RemoteCompletionSource marshaler without converting
 * the result. Each overload holds a ContractHandle on the marshaler, invokes the function and
 * attaches a continuation that reports fault, cancellation or success, then disposes the handle in
 * a finally. The caller gets nothing back; the outcome is observed only through the marshaler's
 * Task.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    /// <summary>
    /// Helps with the implementation of well behaved asynchronous Tasks that are to pass contract boundaries.
    /// </summary>
    public class CrossBoundaryTaskExecutor
    {
        /// <summary>
        /// Executes the specified async function and passes it's result into an IAsyncResult contract implementation to return across contract boundaries correctly.
        /// Inspired by: http://blogs.msdn.com/b/pfxteam/archive/2010/06/13/10024153.aspx
        /// </summary>
        public static void ExecuteTask<T>(Func<Task<T>> function, RemoteCompletionSource<T> marshaler)
        {
            // Holding the lifetime token keeps the marshaler contract from being revoked until the
            // continuation has reported the outcome.
            var contractHandle = new ContractHandle(marshaler);
            try
            {
                // If Invoke throws before producing a task, the catch below releases the handle
                // and rethrows, and no continuation exists.
                function.Invoke()
                    .ContinueWith(t =>
                    {
                        try
                        {
                            if (t.IsFaulted)
                            {
                                // Fault exceptions are passed on as they are, without the
                                // NonSerializableExceptionFactory step used when SetResult itself
                                // throws.
                                marshaler.SetException(t.Exception?.InnerExceptions.ToArray());
                            }
                            else if (t.IsCanceled)
                            {
                                marshaler.SetCanceled();
                            }
                            else
                            {
                                try
                                {
                                    // The raw result is passed; any conversion happens in the
                                    // marshaler's SetResultInternal override, as in the
                                    // generated-type or FrameworkElement completion sources.
                                    marshaler.SetResult<T>(t.Result);
                                }
                                catch (Exception ex)
                                {
                                    marshaler.SetException(
                                        NonSerializableExceptionFactory
                                            .CreateSerializableExceptions(new[] {ex}).ToArray());
                                }
                            }
                        }
                        finally
                        {
                            // Runs for every continuation outcome; nulling the captured locals
                            // drops the marshaler and makes a second ?.Dispose a no-op.
                            marshaler = null;
                            contractHandle?.Dispose();
                            contractHandle = null;
                        }
                    });
            }
            catch (Exception ex)
            {
                marshaler = null;
                contractHandle?.Dispose();
                contractHandle = null;
                throw ex;
            }
        }

        /// <summary>
        /// Executes a task without return value across contract boundaries making sure tasks are processed correctly
        /// also on framework internal calls to Wait(), latest in .net 3.0.
        /// </summary>
        public static void ExecuteTask(Func<Task> function, RemoteCompletionSource<bool> marshaler)
        {
            var contractHandle = new ContractHandle(marshaler);

            try
            {
                function.Invoke()
                    .ContinueWith(t =>
                    {
                        try
                        {
                            if (t.IsFaulted)
                            {
                                marshaler.SetException(t.Exception?.InnerExceptions.ToArray());
                            }
                            else if (t.IsCanceled)
                            {
                                marshaler.SetCanceled();
                            }
                            else
                            {
                                try
                                {
                                    // Success of a task without a value is signalled as true,
                                    // since the marshaler is typed on bool.
                                    marshaler.SetResult<bool>(true);
                                }
                                catch (Exception ex)
                                {
                                    marshaler.SetException(
                                        NonSerializableExceptionFactory
                                            .CreateSerializableExceptions(new[] {ex}).ToArray());
                                }
                            }
                        }
                        finally
                        {
                            marshaler = null;
                            contractHandle?.Dispose();
                            contractHandle = null;
                        }
                    });
            }
            catch (Exception ex)
            {
                marshaler = null;
                contractHandle?.Dispose();
                contractHandle = null;
                throw ex;
            }
        }
    }
}
