using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.SDK.Messenger
{
    /// <summary>
    /// Message broker between view models that do not know each other.
    /// </summary>
    public interface IMediator
    {
        /// <summary>
        /// Registers every method of <paramref name="colleague"/> marked with
        /// <see cref="MediatorMessageSinkAttribute"/> under the attribute's key (the method name
        /// when the key is null). The colleague is held weakly.
        /// </summary>
        void Register(object colleague);

        void Unregister(object colleague);

        /// <summary>
        /// Calls every live sink of <paramref name="messageKey"/> whose parameter accepts
        /// <paramref name="argument"/>, in registration order, on the calling thread.
        /// </summary>
        void NotifyColleagues(string messageKey, object argument);

        Task NotifyColleaguesAsync(string messageKey, object argument);
    }

    /// <summary>
    /// Default <see cref="IMediator"/>.
    /// </summary>
    public class Mediator : IMediator
    {
        private sealed class Sink
        {
            public WeakReference Target;
            public MethodInfo Method;
        }

        private readonly Dictionary<string, List<Sink>> _sinks = new Dictionary<string, List<Sink>>();
        private readonly object _sync = new object();

        public void Register(object colleague)
        {
            if (colleague == null)
                throw new ArgumentNullException(nameof(colleague));

            var methods = colleague.GetType()
                .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Select(m => new { Method = m, Attribute = m.GetCustomAttribute<MediatorMessageSinkAttribute>() })
                .Where(x => x.Attribute != null);

            lock (_sync)
            {
                foreach (var item in methods)
                {
                    if (item.Method.GetParameters().Length > 1)
                        throw new InvalidOperationException($"Mediator sink '{item.Method.Name}' must take at most one parameter.");
                    var key = item.Attribute.MessageKey as string ?? item.Method.Name;
                    List<Sink> list;
                    if (!_sinks.TryGetValue(key, out list))
                        _sinks[key] = list = new List<Sink>();
                    if (list.Any(s => ReferenceEquals(s.Target.Target, colleague) && s.Method == item.Method))
                        continue;
                    list.Add(new Sink { Target = new WeakReference(colleague), Method = item.Method });
                }
            }
        }

        public void Unregister(object colleague)
        {
            lock (_sync)
            {
                foreach (var list in _sinks.Values)
                    list.RemoveAll(s => !s.Target.IsAlive || ReferenceEquals(s.Target.Target, colleague));
            }
        }

        public void NotifyColleagues(string messageKey, object argument)
        {
            List<Tuple<object, MethodInfo>> calls;
            lock (_sync)
            {
                List<Sink> list;
                if (messageKey == null || !_sinks.TryGetValue(messageKey, out list))
                    return;
                list.RemoveAll(s => !s.Target.IsAlive);
                calls = list.Select(s => Tuple.Create(s.Target.Target, s.Method)).Where(c => c.Item1 != null).ToList();
            }

            foreach (var call in calls)
            {
                var parameters = call.Item2.GetParameters();
                if (parameters.Length == 0)
                {
                    Invoke(call.Item1, call.Item2, new object[0]);
                    continue;
                }
                var parameterType = parameters[0].ParameterType;
                if (argument == null ? parameterType.IsValueType : !parameterType.IsInstanceOfType(argument))
                {
                    Debug.WriteLine($"Mediator: sink '{call.Item2.Name}' for '{messageKey}' does not take a {argument?.GetType().Name ?? "null"} argument.");
                    continue;
                }
                Invoke(call.Item1, call.Item2, new[] { argument });
            }
        }

        public Task NotifyColleaguesAsync(string messageKey, object argument)
        {
            return Task.Run(() => NotifyColleagues(messageKey, argument));
        }

        private static void Invoke(object target, MethodInfo method, object[] arguments)
        {
            try
            {
                method.Invoke(target, arguments);
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }
    }
}
