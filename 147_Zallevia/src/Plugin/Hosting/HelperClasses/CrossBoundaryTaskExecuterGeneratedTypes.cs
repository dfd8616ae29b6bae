/*
 * Runs a plugin's asynchronous method and forwards its outcome to a RemoteCompletionSource
 * marshaler, converting the result into a cross-boundary form on the way. Each ExecuteTask
 * overload takes a ContractHandle on the marshaler, invokes the function, returns the plugin's own
 * task to the caller and attaches a continuation that reports fault, cancellation or result to the
 * marshaler. Fault exceptions are first passed through NonSerializableExceptionFactory. Results
 * are converted with the ServiceTypeLibrary: FrameworkElement results on the element's own
 * dispatcher, single values with CreateRemoteObject, and lists or sequences element by element
 * through CollectionAdapters. The continuation then disposes the handle.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    /// <summary>
    /// Derives from CrossBoundaryTaskExecutor, whose overloads pass results unconverted and return
    /// void; these overloads add a ServiceTypeLibrary for conversion and return the plugin's task.
    /// </summary>
    public class CrossBoundaryTaskExecuterGeneratedTypes : CrossBoundaryTaskExecutor
    {
        /// <summary>
        /// Executes the specified async function and passes it's result into an IAsyncResult contract implementation to return across contract boundaries correctly.
        /// Inspired by: http://blogs.msdn.com/b/pfxteam/archive/2010/06/13/10024153.aspx
        /// </summary>
        public static Task<T> ExecuteTask<T>(Func<Task<T>> function, RemoteCompletionSource<T> marshaler, ServiceTypeLibrary serviceLibrary)
        {
            // ContractHandle acquires a lifetime token on the marshaler contract, keeping it alive
            // across the boundary until the handle is disposed after the outcome has been
            // reported.
            var contractHandle = new ContractHandle(marshaler);
            try
            {
                // If the function throws before returning a task, control goes to the outer catch
                // and no continuation is ever attached.
                var result = function.Invoke();
                // The continuation runs whatever state the task ends in; IsFaulted is checked
                // first, then IsCanceled, so the final else is reached only on successful
                // completion.
                result.ContinueWith(t =>
                {
                    // This continuation has no outer finally, so the faulted and cancelled
                    // paths release the marshaler and handle themselves.
                    if (t.IsFaulted)
                    {
                        try
                        {
                            // InnerExceptions unwraps the AggregateException; each exception whose
                            // chain holds a non-serializable type is replaced by a
                            // NonSerializableException before crossing.
                            marshaler.SetException(
                                NonSerializableExceptionFactory
                                    .CreateSerializableExceptions(t.Exception?.InnerExceptions).ToArray());
                        }
                        finally
                        {
                            // marshaler and contractHandle are captured locals shared by this
                            // closure and the outer catch; nulling them drops the reference and
                            // turns any later ?.Dispose into a no-op.
                            marshaler = null;
                            contractHandle?.Dispose();
                            contractHandle = null;
                        }
                    }
                    else if (t.IsCanceled)
                    {
                        try
                        {
                            marshaler.SetCanceled();
                        }
                        finally
                        {
                            marshaler = null;
                            contractHandle?.Dispose();
                            contractHandle = null;
                        }
                    }
                    else
                    {
                        // Only an exact FrameworkElement type argument takes this branch; a T that
                        // is a subclass, such as Button, goes through CreateRemoteObject below.
                        if (typeof(T) == typeof(FrameworkElement))
                        {
                            // Access to FrameworkElement needs to be called from the thread that created the FrameworkElement
                            // see: https://msdn.microsoft.com/en-us/library/windows/desktop/ms741421(v=vs.85).aspx
                            // -> "if your FrameworkElement overload operates on GUI elements you should ensure that the calling
                            //    thread is the one that created the GUI element"
                            var resultAsFrameworkElement = t.Result as FrameworkElement;
                            // With T equal to FrameworkElement, the as-cast yields null only when
                            // the task result itself is null, and that null is reported as the
                            // result without any dispatcher call.
                            if (resultAsFrameworkElement == null)
                            {
                                try
                                {
                                    marshaler.SetResult<T>((object) null);
                                }
                                catch (Exception ex)
                                {
                                    marshaler.SetException(
                                        NonSerializableExceptionFactory
                                            .CreateSerializableExceptions(new[] { ex }).ToArray());
                                }
                                finally
                                {
                                    marshaler = null;
                                    contractHandle?.Dispose();
                                    contractHandle = null;
                                }
                                // Returning here skips the dispatcher conversion, since a null
                                // element has no Dispatcher to run it on.
                                return;
                            }

                            // Assigned on the element's dispatcher thread and read by the
                            // follow-up continuation only after that dispatcher operation has
                            // finished.
                            INativeHandleContract convertedResult = null;
                            // InvokeAsync queues the conversion on the thread that owns the
                            // element and returns at once, so the marshaler is completed later
                            // from the continuation chained onto the dispatcher operation's task.
                            resultAsFrameworkElement.Dispatcher.InvokeAsync(() =>
                            {
                                // Env.AppDomainIsolation is true when the current AppDomain's
                                // friendly name matches the plugin domain name; then the raw
                                // adapter contract is used, otherwise it is wrapped in
                                // NativeHandleContractWrapper.
                                if (Env.AppDomainIsolation)
                                {
                                    // The lambda casts through object because C# does not allow a
                                    // direct cast from an unconstrained type parameter T to
                                    // FrameworkElement.
                                    convertedResult =
                                        ServiceTypeLibrary.GlobalViewCache
                                            .GetCachedViewToContract<T, INativeHandleContract>(
                                                t.Result, (c) => FrameworkElementAdapters.ViewToContractAdapter((FrameworkElement) (object) c));
                                }
                                else
                                {
                                    convertedResult =
                                        ServiceTypeLibrary.GlobalViewCache
                                            .GetCachedViewToContract<T, NativeHandleContractWrapper>(
                                                t.Result,
                                                (c) =>
                                                    new NativeHandleContractWrapper(
                                                        FrameworkElementAdapters.ViewToContractAdapter((FrameworkElement) (object) c)));

                                }
                            }).Task.ContinueWith(r =>
                            {
                                // The outer finally releases the marshaler and handle whichever of
                                // SetResult or SetException ended the attempt.
                                try
                                {
                                    try
                                    {
                                        // If the dispatcher delegate threw, waiting on r throws
                                        // here, and the exception is reported through the catch
                                        // below.
                                        r.Wait();
                                        marshaler.SetResult<T>(convertedResult);
                                    }
                                    catch (Exception ex)
                                    {
                                        marshaler.SetException(
                                            NonSerializableExceptionFactory
                                                .CreateSerializableExceptions(new[] { ex }).ToArray());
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
                        else
                        {
                            try
                            {
                                // If CreateRemoteObject throws, the exception is reported to the
                                // marshaler and the finally releases the handle.
                                try
                                {
                                    // CreateRemoteObject converts the plugin-side value into the
                                    // form handed to the marshaler; SetResult runs only if that
                                    // conversion succeeded.
                                    var convertedResult = serviceLibrary.CreateRemoteObject<T>(t.Result);
                                    marshaler.SetResult<T>(convertedResult);
                                }
                                catch (Exception ex)
                                {
                                    marshaler.SetException(
                                        NonSerializableExceptionFactory
                                            .CreateSerializableExceptions(new[] { ex }).ToArray());
                                }
                            }
                            finally
                            {
                                marshaler = null;
                                contractHandle?.Dispose();
                                contractHandle = null;
                            }
                        }
                    }
                });

                // The caller gets the plugin's own task, not the marshaler's, so it sees the
                // original result or exception while the continuation reports the converted form
                // across the boundary.
                return result;
            }
            catch (Exception ex)
            {
                // Reached only when function.Invoke or ContinueWith throws synchronously; the
                // marshaler is then not completed and the exception goes to the caller instead.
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
        public static Task ExecuteTask(Func<Task> function, RemoteCompletionSource<bool> marshaler, ServiceTypeLibrary serviceLibrary)
        {
            // Same handle and continuation pattern as the generic overload, but one try/finally
            // covers every branch, so the release code appears once.
            var contractHandle = new ContractHandle(marshaler);
            try
            {
                var result = function.Invoke();
                result.ContinueWith(t =>
                {
                    try
                    {
                        if (t.IsFaulted)
                        {
                            marshaler.SetException(
                                NonSerializableExceptionFactory
                                    .CreateSerializableExceptions(t.Exception?.InnerExceptions).ToArray());
                        }
                        else if (t.IsCanceled)
                        {
                            marshaler.SetCanceled();
                        }
                        else
                        {
                            try
                            {
                                // A task without a value is reported as true, because the
                                // marshaler is typed on bool.
                                marshaler.SetResult<bool>(true);
                            }
                            catch (Exception ex)
                            {
                                marshaler.SetException(
                                    NonSerializableExceptionFactory
                                        .CreateSerializableExceptions(new[] { ex }).ToArray());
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

                return result;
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
        /// The marshaler is typed on the whole list, while SetResult is called with the element
        /// type T as U, which a completion source such as GeneratedListTypesCompletionSource passes
        /// to CreateListAdapter&lt;U&gt;.
        /// </summary>
        public static Task<System.Collections.Generic.IList<T>> ExecuteTask<T>(
            Func<Task<System.Collections.Generic.IList<T>>> function,
            RemoteCompletionSource<System.Collections.Generic.IList<T>> marshaler,
            ServiceTypeLibrary serviceLibrary)
        {
            var contractHandle = new ContractHandle(marshaler);
            try
            {
                var result = function.Invoke();
                result.ContinueWith(t =>
                {
                    try
                    {
                        if (t.IsFaulted)
                        {
                            marshaler.SetException(
                                NonSerializableExceptionFactory
                                    .CreateSerializableExceptions(t.Exception?.InnerExceptions).ToArray());
                        }
                        else if (t.IsCanceled)
                        {
                            marshaler.SetCanceled();
                        }
                        else
                        {
                            // ToIListContract builds a list contract whose elements are converted
                            // to the remote side with CreateRemoteObject and back with
                            // CreateAdapterObject.
                            var convertedResult =
                                CollectionAdapters.ToIListContract<T, object>(t.Result,
                                    serviceLibrary.CreateRemoteObject<T>,
                                    serviceLibrary.CreateAdapterObject<T>);
                            try
                            {
                                marshaler.SetResult<T>(convertedResult);
                            }
                            catch (Exception ex)
                            {
                                marshaler.SetException(
                                    NonSerializableExceptionFactory
                                        .CreateSerializableExceptions(new[] { ex }).ToArray());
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

                return result;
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
        /// Same as the list overload except that the sequence is first materialized with ToList,
        /// because ToIListContract takes an IList; a null sequence stays null through the ?.
        /// operator.
        /// </summary>
        public static Task<System.Collections.Generic.IEnumerable<T>> ExecuteTask<T>(
            Func<Task<System.Collections.Generic.IEnumerable<T>>> function,
            RemoteCompletionSource<System.Collections.Generic.IEnumerable<T>> marshaler,
            ServiceTypeLibrary serviceLibrary)
        {
            var contractHandle = new ContractHandle(marshaler);
            try
            {
                var result = function.Invoke();
                result.ContinueWith(t =>
                {
                    try
                    {
                        if (t.IsFaulted)
                        {
                            marshaler.SetException(
                                NonSerializableExceptionFactory
                                    .CreateSerializableExceptions(t.Exception?.InnerExceptions).ToArray());
                        }
                        else if (t.IsCanceled)
                        {
                            marshaler.SetCanceled();
                        }
                        else
                        {
                            // ToList enumerates the sequence once here, on the continuation's
                            // thread, so any deferred work in a lazy sequence runs at this point.
                            var convertedResult =
                                CollectionAdapters.ToIListContract<T, object>(t.Result?.ToList(),
                                    serviceLibrary.CreateRemoteObject<T>,
                                    serviceLibrary.CreateAdapterObject<T>);
                            try
                            {
                                marshaler.SetResult<T>(convertedResult);
                            }
                            catch (Exception ex)
                            {
                                marshaler.SetException(
                                    NonSerializableExceptionFactory
                                        .CreateSerializableExceptions(new[] { ex }).ToArray());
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

                return result;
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
