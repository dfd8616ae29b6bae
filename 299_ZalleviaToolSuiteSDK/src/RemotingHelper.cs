using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK
{
    /// <summary>
    /// Static class implementing some helpful extension methods for remoting which are used within the
    /// toolsuite to generate callback wrappers from remoted interfaces.
    /// </summary>
    public static class RemotingHelper
    {
        class WrapperCreator
        {
            readonly Delegate _creator;

            static readonly WrapperCreator[] _defaultCreators = Array.Empty<WrapperCreator>();
            List<WrapperCreator> _creatorsForDerivedTypes;

            public WrapperCreator(Type wrappedType, Delegate creator)
            {
                WrappedType = wrappedType;
                _creator = creator;
            }

            public Type WrappedType { get; }

            /// <summary>
            /// Returns the shared empty array while nothing was added, so callers can enumerate
            /// without a null check.
            /// </summary>
            public IEnumerable<WrapperCreator> CreatorsForDerivedTypes
                => (IEnumerable<WrapperCreator>)_creatorsForDerivedTypes ?? _defaultCreators;

            public void AddCreatorsForDerivedType(WrapperCreator creator)
            {
                if (_creatorsForDerivedTypes == null)
                {
                    _creatorsForDerivedTypes = new List<WrapperCreator>();
                }

                _creatorsForDerivedTypes.Add(creator);
            }

            public object Create(object source, WrapperContext context = null)
            {
                if (source == null)
                {
                    return null;
                }

                // DynamicInvoke wraps any exception thrown by the creator in a
                // TargetInvocationException.
                return _creator.DynamicInvoke(new[] { source, context });
            }
        }

        static readonly Dictionary<Type, WrapperCreator> _wrapperCreators = new Dictionary<Type, WrapperCreator>();

        /// <summary>
        /// Registers a function which creates a wrapper for an instance of interface <typeparamref name="T"/>.
        /// </summary>
        /// <remarks>
        /// Wrappers can catch exceptions related with remoting like <see cref="RemotingException"/> or
        /// <see cref="AppDomainUnloadedException"/> and be more resilient as a consequence. The callback function
        /// has the context object created on the 'remote' side as an argument.
        /// The callback function should call <see cref="RemotingWrapper.OnRemoteLinkLost"/> whenever a remote call
        /// failed with an exception related with remoting.
        /// </remarks>
        public static void RegisterWrapperCreator<T>(Func<T, WrapperContext, T> createWrapper)
        {
            var wrapperCreator = new WrapperCreator(typeof(T), createWrapper);
            _wrapperCreators[typeof(T)] = wrapperCreator;

            // Links are made in both directions so registering a base after its subtype, or a
            // subtype after its base, gives the same tree. Re-registering a type adds the new
            // creator again to each related entry's list, so stale creators stay there.
            foreach (var entry in _wrapperCreators.Where(i => i.Key != typeof(T)))
            {
                if (typeof(T).IsAssignableFrom(entry.Key))
                {
                    // Register entry as more concrete specialization of wrapperCreator.

                    wrapperCreator.AddCreatorsForDerivedType(entry.Value);
                }

                if (entry.Key.IsAssignableFrom(typeof(T)))
                {
                    // Register wrapperCreator as more concrete specialization of entry.
                    
                    entry.Value.AddCreatorsForDerivedType(wrapperCreator);
                }
            }
        }

        /// <summary>
        /// Wraps the <paramref name="source"/> object by calling the wrapper creator registered for
        /// <typeparamref name="T"/>.
        /// </summary>
        public static T Wrap<T>(this T source, WrapperContext context)
        {
            // Lookup uses the static type T, not the runtime type, so a source passed as object or
            // as an unregistered interface is returned unwrapped.
            if (source is ValueType || source == null || !_wrapperCreators.TryGetValue(typeof(T), out var wrapperCreator))
            {
                return source;
            }

            if (wrapperCreator.CreatorsForDerivedTypes.Any())
            {
                var sourceType = source.GetType();
                foreach (var derivedCreator in wrapperCreator.CreatorsForDerivedTypes)
                {
                    // Among registered subtypes, the last one in the list that the runtime type of
                    // source implements wins; registration order, not depth, decides between
                    // unrelated matches.
                    if (wrapperCreator.WrappedType.IsAssignableFrom(derivedCreator.WrappedType) &&
                        derivedCreator.WrappedType.IsAssignableFrom(sourceType))
                    {
                        wrapperCreator = derivedCreator;
                    }
                }
            }
            var wrapped = (T)wrapperCreator.Create(source, context);

            // A creator that hands back its input unchanged (same runtime type) counts as "no
            // wrapper", so the original source is returned rather than a cast of it.
            return wrapped.GetType() != source.GetType() ? wrapped : source;
        }

        /// <summary>
        /// Wraps each item in the <paramref name="items"/> enumeration using the <see cref="Wrap"/> method.
        /// </summary>
        /// <remarks>If the wrapper creator for <typeparamref name="T"/> returns the <paramref name="items"/>
        /// item, the wrapper is dropped but the item is returned.
        /// </remarks>
        public static IEnumerable<T> Wrap<T>(this IEnumerable<T> items, WrapperContext context)
        {
            // For value-type T the whole sequence is returned as is, since Wrap never wraps value
            // types anyway.
            if (typeof(T).IsValueType)
            {
                return items;
            }

            // Lazy: wrapping happens on each enumeration, so enumerating twice creates wrappers
            // twice. A null sequence yields null.
            return items?.Select(item =>
                item is ValueType
                    ? item
                    : (item == null ? default (T) : Wrap(item, context)));
        }

        /// <summary>
        /// Wraps each item in the <paramref name="items"/> array using the <see cref="Wrap"/> method.
        /// </summary>
        /// <remarks>If the wrapper creator for <typeparamref name="T"/> returns the <paramref name="items"/>
        /// item, the wrapper is dropped but the item is returned.
        /// </remarks>
        public static T[] Wrap<T>(this T[] items, WrapperContext context)
        {
            if (typeof(T).IsValueType)
            {
                return items;
            }

            // Unlike the sequence overload, this one wraps eagerly and returns a new array; a null
            // array yields null.
            return items?.Select(item =>
                item is ValueType
                    ? item
                    : (item == null ? default (T) : Wrap(item, context))).ToArray();
        }

        public static bool DefaultExceptionHandler(Exception ex)
        {
            try
            {
                switch (ex)
                {
                    case RemotingException _:
                    case AppDomainUnloadedException _:
                        return true;
                    // An aggregate counts as a lost link only when every flattened inner exception
                    // is remoting-related; one other failure makes it rethrow.
                    case AggregateException aggregateException
                        when aggregateException.Flatten().InnerExceptions.All(
                            ex1 => ex1 is RemotingException || ex1 is AppDomainUnloadedException):
                        return true;
                    // A null reference thrown from code in an assembly whose name ends in ".g" is
                    // treated as a lost link as well.
                    case NullReferenceException _
                        when ex.TargetSite?.DeclaringType?.Assembly.GetName().Name.EndsWith(".g") == true:
                        return true;
                    default:
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Invokes the <paramref name="action"/> and handles the exceptions using <paramref name="exceptionHandler"/>.
        /// The <paramref name="finallyAction"/> is run in a final block.
        /// </summary>
        public static void SafeInvoke(
            Action action,
            Func<Exception, bool> exceptionHandler = null,
            Action finallyAction = null)
        {
            try
            {
                action();
            }
            catch (Exception ex1)
            {
                if (!(exceptionHandler ?? DefaultExceptionHandler)(ex1))
                {
                    throw;
                }
            }
            finally
            {
                finallyAction?.Invoke();
            }
        }

        /// <summary>
        /// Invokes the <paramref name="func"/>  and handles the exceptions using <paramref name="exceptionHandler"/>,
        /// calling <paramref name="createDefaultValue"/> to create the return value if an exception handler returns
        /// <c>true</c>.
        /// The <paramref name="finallyAction"/> is run in a final block.
        /// </summary>
        /// <remarks>
        /// Should NOT be used with a func which returns a <see cref="Task"/> as it only handles the
        /// immediate exceptions from the <see cref="Task"/> creation!!!
        /// Rather use <see cref="SafeInvokeAsync"/> here!
        /// </remarks>
        /// <returns>In case an exception is encountered, it uses <paramref name="createDefaultValue"/> to create the
        /// return value. If no createDefaultValue function is given, it returns <c>default(T)</c>.
        /// </returns>
        public static T SafeInvoke<T>(
            Func<T> func,
            Func<T> createDefaultValue = null,
            Func<Exception, bool> exceptionHandler = null,
            Action finallyAction = null)
        {
            // Checked before the call, so a Task-returning func is rejected even when it would
            // succeed; a faulted Task would otherwise escape the handler.
            if (typeof(Task).IsAssignableFrom(typeof(T)))
            {
                throw new InvalidOperationException(
                    "RemotingHelper.SafeInvoke<Task> is not allowed - please use SafeInvokeAsync() instead!!!!");
            }
            try
            {
                return func();
            }
            catch (Exception ex1)
            {
                if (!(exceptionHandler ?? DefaultExceptionHandler)(ex1))
                {
                    throw;
                }

                // Runs before finallyAction, so the default value is created while the call's
                // state is not yet cleaned up.
                return createDefaultValue != null ? createDefaultValue() : default (T);
            }
            finally
            {
                finallyAction?.Invoke();
            }
        }

        /// <summary>
        /// Invokes the <paramref name="func"/> and handles the exceptions using <paramref name="exceptionHandler"/>,
        /// calling <paramref name="createDefaultValue"/> to create the return value if an exception handler returns
        /// <c>true</c>.
        /// The <paramref name="finallyAction"/> is run in a final block.
        /// </summary>
        /// <remarks>
        /// Should be used with a func which returns a <see cref="Task"/> or <see cref="Task{TResult}"/>!!!
        /// </remarks>
        /// <returns>In case an exception is encountered, it uses <paramref name="createDefaultValue"/> to create the
        /// return value. If no createDefaultValue function is given, it returns <c>default(T)</c>.
        /// </returns>
        public static async Task<T> SafeInvokeAsync<T>(
            Func<Task<T>> func,
            Func<T> createDefaultValue = null,
            Func<Exception, bool> exceptionHandler = null,
            Action finallyAction = null)
        {
            try
            {
                // ConfigureAwait(false): the handler, default creation and finallyAction may run
                // on a thread-pool thread, not the caller's context.
                return await func().ConfigureAwait(false);
            }
            catch (Exception ex1)
            {
                if (!(exceptionHandler ?? DefaultExceptionHandler)(ex1))
                {
                    throw;
                }

                return createDefaultValue != null ? createDefaultValue() : default (T);
            }
            finally
            {
                finallyAction?.Invoke();
            }
        }

        /// <summary>
        /// Invokes the <paramref name="func"/>  and handles the exceptions using <paramref name="exceptionHandler"/>.
        /// The <paramref name="finallyAction"/> is run in a final block.
        /// </summary>
        /// <remarks>
        /// Should be used with a func which returns a <see cref="Task"/>!!!
        /// </remarks>
        public static async Task SafeInvokeAsync(
            Func<Task> func,
            Func<Exception, bool> exceptionHandler = null,
            Action finallyAction = null)
        {
            try
            {
                // Exceptions thrown synchronously by func itself are caught here too, not only
                // those of the returned task.
                await func().ConfigureAwait(false);
            }
            catch (Exception ex1)
            {
                if (!(exceptionHandler ?? DefaultExceptionHandler)(ex1))
                {
                    throw;
                }
            }
            finally
            {
                finallyAction?.Invoke();
            }
        }

        /// <summary>
        /// Invokes the invocation list of the given <paramref name="handler"/>
        /// and safely ignores any <see cref="RemotingException"/>s.
        /// </summary>
        public static void InvokeEvent<THandler>(
            ref THandler handler,
            Func<object[]> argsCreator,
            Func<Exception, bool> exceptionHandler = null)
            where THandler : Delegate
        {
            // The invocation list is taken once, so handlers removed during this loop are still
            // called in this round.
            var invocationList = handler?.GetInvocationList();
            if (invocationList == null)
            {
                return;
            }

            // Arguments are built once and shared by all handlers, and only when at least one
            // handler exists.
            var args = argsCreator();
            foreach (var invoker in invocationList)
            {
                try
                {
                    invoker.DynamicInvoke(args);
                }
                catch (Exception ex)
                {
                    // The return value is ignored; a handler that is not remoting-related and not
                    // accepted rethrows and stops the remaining handlers.
                    ProcessEventException(ex, ref handler, (THandler)invoker, exceptionHandler);
                }
            }
        }

        static bool ProcessEventException<THandler>(
            Exception ex,
            ref THandler handler,
            THandler currentHandler,
            Func<Exception, bool> exceptionHandler)
            where THandler : Delegate
        {
            switch (ex)
            {
                case null:
                    return false;

                case TargetInvocationException _:
                    // Unwraps the exception added by DynamicInvoke so the real cause is
                    // classified.
                    return ProcessEventException(ex.InnerException, ref handler, currentHandler, exceptionHandler);

                case AggregateException aggregateException:
                {
                    foreach (var innerException in aggregateException.InnerExceptions)
                    {
                        // Stops at the first remoting-related inner exception; the handler is
                        // already removed then and the rest are not examined.
                        if (ProcessEventException(innerException, ref handler, currentHandler, exceptionHandler))
                        {
                            return true;
                        }
                    }

                    return false;
                }

                default:
                {
                    bool shouldContinue = false;
                    if (ex is AppDomainUnloadedException || ex is RemotingException)
                    {
                        //remove handler -> safely ignore remoting exceptions...
                        DelegateHelper.Remove(ref handler, currentHandler);
                        shouldContinue = true;

                        // Call exception handler for further user handling
                        if (exceptionHandler != null && !exceptionHandler(ex))
                        {
                            //User wants to handle the exception itself -> rethrow
                            throw ex;
                        }
                    }
                    else if (exceptionHandler == null || !exceptionHandler(ex))
                    {
                        // Do not remove the handler for all non-remoting exceptions
                        // > we do not know if this is a BUG which should be fixed...
                        // User wants to handle the exception itself -> rethrow
                        throw ex;
                    }

                    return shouldContinue;
                }
            }
        }
    }
}
