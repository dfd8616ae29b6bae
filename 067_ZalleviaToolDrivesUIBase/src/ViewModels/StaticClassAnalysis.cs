/*
 * Caches reflection results for a type so the property lookups are done once per type.
 * GetStaticClassAnalysis hands out one shared instance per Type from a lock-guarded static
 * dictionary. Each instance lazily collects the type's public and non-public instance properties
 * once. It then derives two cached subsets by exact property-type match: device properties (the
 * parameter interface and its wrappers) and internal properties (the value interface and its
 * wrappers).
 */
using Zallevia.Tool.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Zallevia.Tool.Drives.CommonLibBase.Exceptions;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

// ReSharper disable once CheckNamespace
namespace Zallevia.Tool.Drives.UIBase.ViewModels
{
    public class StaticClassAnalysis
    {
        /// <summary>
        /// Shared by all callers and keyed by the analysed Type. In the code shown it is read and
        /// written only inside the lock in GetStaticClassAnalysis.
        /// </summary>
        private static IDictionary<Type, StaticClassAnalysis> StaticClassAnalysisCache { get; } = new Dictionary<Type, StaticClassAnalysis>();

        private static readonly object _staticClassAnalysisCacheLock = new object();

        public Type Type { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StaticClassAnalysis"/> class.
        /// </summary>
        /// <param name="type">The type.</param>
        public StaticClassAnalysis(Type type)
        {
            Type = type;
        }

        /// <summary>
        /// Each of these three lists stays null until its getter first runs, and is then reused on
        /// every later call.
        /// </summary>
        private List<PropertyInfo> _devicePropertyInfos;

        private List<PropertyInfo> _internalPropertyInfos;

        private List<PropertyInfo> _propertyInfos;

        /// <summary>
        /// Gets the device property infos.
        /// </summary>
        /// <returns>List&lt;PropertyInfo&gt;.</returns>
        public List<PropertyInfo> GetDevicePropertyInfos() => _devicePropertyInfos ?? (_devicePropertyInfos = GetAllPropertyInfos()?.Where(x =>
                                                                    x.PropertyType == typeof(IToolParameter) ||
                                                                    x.PropertyType == typeof(ToolParameterWrapper) ||
                                                                    x.PropertyType == typeof(WritableToolParameterWrapper) ||
                                                                    x.PropertyType == typeof(ReadableToolParameterWrapper))
                                                                .ToList());

        /// <summary>
        /// Gets the internal property infos.
        /// </summary>
        /// <returns>List&lt;PropertyInfo&gt;.</returns>
        public List<PropertyInfo> GetInternalPropertyInfos() => _internalPropertyInfos ?? (_internalPropertyInfos = GetAllPropertyInfos()?.Where(x =>
                                                                      x.PropertyType == typeof(IToolValue) ||
                                                                      x.PropertyType == typeof(ToolValueWrapper) ||
                                                                      x.PropertyType == typeof(WritableToolValueWrapper) ||
                                                                      x.PropertyType == typeof(AlwaysWritableToolValueWrapper) ||
                                                                      x.PropertyType == typeof(ReadableToolValueWrapper))
                                                                  .ToList());

        /// <summary>
        /// Gets all property infos.
        /// </summary>
        /// <returns>List&lt;PropertyInfo&gt;.</returns>
        public List<PropertyInfo> GetAllPropertyInfos()
        {
            if (_propertyInfos == null)
            {
                // Public properties come first, then non-public ones. The two flag sets do not
                // overlap, so no property appears twice. Private properties declared on base
                // classes are not returned by GetProperties.
                var propertyInfos = Type.GetProperties(BindingFlags.Public | BindingFlags.Instance).ToList();
                propertyInfos.AddRange(Type.GetProperties(BindingFlags.NonPublic | BindingFlags.Instance));
                _propertyInfos = propertyInfos;
            }

            return _propertyInfos;
        }

        /// <summary>
        /// Gets the static class analysis.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="messenger">The messenger.</param>
        /// <returns>StaticClassAnalysis.</returns>
        public static StaticClassAnalysis GetStaticClassAnalysis(Type type, IMessenger messenger)
        {
            // The lock makes the check-then-add atomic, so concurrent callers asking for the same
            // type receive the same instance.
            lock (_staticClassAnalysisCacheLock)
            {
                try
                {
                    // A null type makes the dictionary throw an ArgumentNullException. The catch
                    // below logs it and the method returns null.
                    if (!StaticClassAnalysisCache.ContainsKey(type))
                    {
                        StaticClassAnalysisCache.Add(type, new StaticClassAnalysis(type));
                    }

                    return StaticClassAnalysisCache[type];
                }
                catch (Exception e)
                {
                    // If the messenger or its logger is null, the exception is discarded without
                    // any record.
                    messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(e));
                }

                // Reached only after an exception, so callers must handle a null result.
                return null;
            }
        }
    }
}
