/*
 * Caches reflection results per Type: GetStaticClassAnalysis hands out one shared analysis object
 * per type, and each object computes and keeps its property lists on first request.
 * GetAllPropertyInfos lists public then non-public instance properties as reported for the type
 * itself. GetPropertyInfos narrows that list to parameter-typed properties.
 * GetAllHirachicallyExpandedPropertyInfos repeats the lookup on every base type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Wrappers;
using PropertyInfo = System.Reflection.PropertyInfo;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Helpers
{
    public class StaticClassAnalysis
    {
        /// <summary>
        /// Serialises lookups and inserts on the dictionary; it is not held while the property
        /// lists are computed.
        /// </summary>
        private static readonly object StaticClassAnalysisCacheLock = new object();
        private static IDictionary<Type, StaticClassAnalysis> StaticClassAnalysisCache { get; } = new Dictionary<Type, StaticClassAnalysis>();

        public StaticClassAnalysis(Type type)
        {
            Type = type;
        }

        public Type Type { get; }

        private List<PropertyInfo> _parameterPropertyInfos;
        private List<PropertyInfo> _propertyInfos;
        private List<PropertyInfo> _hierarchicalPropertyInfos;

        public List<PropertyInfo> GetPropertyInfos()
        {
            if (_parameterPropertyInfos == null)
            {
                // Matches the declared property type exactly, so a property typed as a subclass of
                // ParameterWrapper is not included; the result is cached even when empty.
                _parameterPropertyInfos = GetAllPropertyInfos()?.Where(x =>
                    x.PropertyType == typeof(IParameter) ||
                    x.PropertyType == typeof(ParameterWrapper) ||
                    x.PropertyType == typeof(WritableParameterWrapper) ||
                    x.PropertyType == typeof(AlwaysWritableParameterWrapper) ||
                    x.PropertyType == typeof(ReadableParameterWrapper)).ToList();
            }
            return _parameterPropertyInfos;
        }

        public List<PropertyInfo> GetAllPropertyInfos()
        {
            if (_propertyInfos == null)
            {
                // Public properties come first in the list, followed by the non-public ones.
                var propertyInfos = Type.GetProperties(BindingFlags.Instance | BindingFlags.Public).ToList();
                propertyInfos.AddRange(Type.GetProperties(BindingFlags.Instance | BindingFlags.NonPublic));
                _propertyInfos = propertyInfos;
            }
            return _propertyInfos;
        }

        public List<PropertyInfo> GetAllHirachicallyExpandedPropertyInfos()
        {
            if (_hierarchicalPropertyInfos == null)
            {
                var hierarchicalPropertyInfos = new List<PropertyInfo>();
                var classType = Type;
                // Walks from Type up through each BaseType until null. Because GetProperties also
                // returns inherited public members, such a property is listed once per level that
                // inherits it.
                while (classType != null)
                {
                    hierarchicalPropertyInfos.AddRange(classType.GetProperties(BindingFlags.Instance | BindingFlags.Public));
                    hierarchicalPropertyInfos.AddRange(classType.GetProperties(BindingFlags.Instance | BindingFlags.NonPublic));
                    classType = classType.BaseType;
                }
                _hierarchicalPropertyInfos = hierarchicalPropertyInfos;
            }
            return _hierarchicalPropertyInfos;
        }

        /// <summary>
        /// Returns null for a null type; otherwise every call with the same type returns the same
        /// instance, so the cached lists are shared across callers.
        /// </summary>
        public static StaticClassAnalysis GetStaticClassAnalysis(Type type)
        {
            if (type == null)
                return null;

            lock (StaticClassAnalysisCacheLock)
            {
                if (!StaticClassAnalysisCache.ContainsKey(type))
                {
                    StaticClassAnalysisCache.Add(type, new StaticClassAnalysis(type));
                }
                return StaticClassAnalysisCache[type];
            }
        }
    }
}
