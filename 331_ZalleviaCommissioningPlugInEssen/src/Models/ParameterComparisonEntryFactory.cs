using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Models
{
    /// <summary>
    ///     Some wip implementations for the possible Parameter Check Plugin
    /// </summary>
    public static class ParameterComparisonEntryFactory
    {
        /// <summary>
        /// Creates a collection of <see cref="SerializableParameterComparisonEntry"/> by comparing the parameters of the given datamodel with the online values. if <paramref name="createHeaders"/> is <c>true</c>,
        /// a new <see cref="TextListGroupingControlHeader"/> will be created with the given <paramref name="headerName"/> for each parameter.
        /// </summary>
        /// <param name="dataModel">The datamodel from which the parameters are compared.</param>
        /// <param name="forceCheckParameters">An optional collection of parameter addresses that should be checked even if they are not user writable.</param>
        /// <param name="onlinePhysicalUnitRequestFunc">A func that takes <see cref="IParameterDefinition"/> and <see cref="IPhysicalQuantityDefinition"/> and returns the related online <see cref="IPhysicalUnitDefinition"/>.</param>
        /// <param name="additionalFilterCondition">An additonal callback to make the check condition more specific per parameter.</param>
        [Obsolete("Use CreateSerializableParameterComparisonEntries with Func<IParameterDefinition, IPhysicalQuantityDefinition, IPhysicalUnitDefinition> instead.")]
        public static IEnumerable<SerializableParameterComparisonEntry> CreateSerializableParameterComparisonEntries(IDataModel dataModel, IEnumerable<IParameterAddress> forceCheckParameters, Func<IPhysicalQuantityDefinition, IPhysicalUnitDefinition> onlinePhysicalUnitRequestFunc, Func<IParameter, bool> additionalFilterCondition = null)
            => CreateSerializableParameterComparisonEntries(dataModel, forceCheckParameters, onlinePhysicalUnitRequestFunc, additionalFilterCondition, false, (string)null);

        /// <inheritdoc cref="CreateSerializableParameterComparisonEntries(IDataModel, IEnumerable{IParameterAddress}, Func{IPhysicalQuantityDefinition, IPhysicalUnitDefinition}, Func{IParameter, bool})"/>
        /// <param name="createHeaders">A bool indicating whether <see cref="TextListGroupingControlHeader"/> should be created for each entry.</param>
        /// <param name="headerName">The name for the <see cref="TextListGroupingControlHeader"/>.</param>
        [Obsolete("Use CreateSerializableParameterComparisonEntries with Func<IParameterDefinition, IPhysicalQuantityDefinition, IPhysicalUnitDefinition> instead.")]
        public static IEnumerable<SerializableParameterComparisonEntry> CreateSerializableParameterComparisonEntries(IDataModel dataModel, IEnumerable<IParameterAddress> forceCheckParameters, Func<IPhysicalQuantityDefinition, IPhysicalUnitDefinition> onlinePhysicalUnitRequestFunc, Func<IParameter, bool> additionalFilterCondition, bool createHeaders, string headerName)
        {
            // An empty list is returned for a null data model or null parameters.
            var parameters = dataModel?.GetParameters();
            var result = new List<SerializableParameterComparisonEntry>();
            if (parameters == null)
                return result;

            // A single shared header groups every entry under headerName.
            TextListGroupingControlHeader header = null;
            if (createHeaders)
                header = new TextListGroupingControlHeader(headerName);

            parameters = GetParametersWithDifferencesToOnline(parameters, forceCheckParameters, onlinePhysicalUnitRequestFunc, additionalFilterCondition).ToList();

            // The obsolete callback receives only the quantity definition. Apart from that, this
            // matches the newer overload.
            foreach (var entry in parameters.Select(x => new SerializableParameterComparisonEntry(x, onlinePhysicalUnitRequestFunc?.Invoke(x.PhysicalQuantityDefinition), header)).ToList())
                result.Add(entry);

            return result;
        }

        /// <inheritdoc cref="CreateSerializableParameterComparisonEntries(IDataModel, IEnumerable{IParameterAddress}, Func{IPhysicalQuantityDefinition, IPhysicalUnitDefinition}, Func{IParameter, bool})"/>
        /// <param name="onlinePhysicalUnitRequestFunc">A func that takes <see cref="IParameterDefinition"/> and <see cref="IPhysicalQuantityDefinition"/> and returns the related online <see cref="IPhysicalUnitDefinition"/>.</param>
        public static IEnumerable<SerializableParameterComparisonEntry> CreateSerializableParameterComparisonEntries(IDataModel dataModel, IEnumerable<IParameterAddress> forceCheckParameters, Func<IParameterDefinition, IPhysicalQuantityDefinition, IPhysicalUnitDefinition> onlinePhysicalUnitRequestFunc, Func<IParameter, bool> additionalFilterCondition = null)
            => CreateSerializableParameterComparisonEntries(dataModel, forceCheckParameters, onlinePhysicalUnitRequestFunc, additionalFilterCondition, false, (string)null);

        /// <inheritdoc cref="CreateSerializableParameterComparisonEntries(IDataModel, IEnumerable{IParameterAddress}, Func{IPhysicalQuantityDefinition, IPhysicalUnitDefinition}, Func{IParameter, bool})"/>
        /// <param name="onlinePhysicalUnitRequestFunc">A func that takes <see cref="IParameterDefinition"/> and <see cref="IPhysicalQuantityDefinition"/> and returns the related online <see cref="IPhysicalUnitDefinition"/>.</param>
        /// <param name="createHeaders">A bool indicating whether <see cref="TextListGroupingControlHeader"/> should be created for each entry.</param>
        /// <param name="headerName">The name for the <see cref="TextListGroupingControlHeader"/>.</param>
        public static IEnumerable<SerializableParameterComparisonEntry> CreateSerializableParameterComparisonEntries(IDataModel dataModel, IEnumerable<IParameterAddress> forceCheckParameters, Func<IParameterDefinition, IPhysicalQuantityDefinition, IPhysicalUnitDefinition> onlinePhysicalUnitRequestFunc, Func<IParameter, bool> additionalFilterCondition, bool createHeaders, string headerName)
        {
            // A missing data model or parameter list gives an empty result rather than null.
            var parameters = dataModel?.GetParameters();
            var result = new List<SerializableParameterComparisonEntry>();
            if (parameters == null)
                return result;

            // One header instance is shared by every entry, so all entries group under the single
            // headerName. When createHeaders is false, every entry carries null.
            TextListGroupingControlHeader header = null;
            if (createHeaders)
                header = new TextListGroupingControlHeader(headerName);

            parameters = GetParametersWithDifferencesToOnline(parameters, forceCheckParameters, onlinePhysicalUnitRequestFunc, additionalFilterCondition).ToList();

            // The newer callback receives the parameter definition as well as the quantity
            // definition. A null callback leaves the online unit null for every entry, while the
            // value-difference pass still runs.
            foreach (var entry in parameters.Select(x => new SerializableParameterComparisonEntry(x, onlinePhysicalUnitRequestFunc?.Invoke(x.ParameterDefinition, x.PhysicalQuantityDefinition), header)).ToList())
                result.Add(entry);

            return result;
        }

        /// <inheritdoc cref="CreateSerializableParameterComparisonEntries(IDataModel, IEnumerable{IParameterAddress}, Func{IPhysicalQuantityDefinition, IPhysicalUnitDefinition}, Func{IParameter, bool})"/>
        /// <param name="onlinePhysicalUnitRequestFunc">A func that takes <see cref="IParameterDefinition"/> and <see cref="IPhysicalQuantityDefinition"/> and returns the related online <see cref="IPhysicalUnitDefinition"/>.</param>
        /// <param name="createHeaders">A bool indicating whether <see cref="TextListGroupingControlHeader"/> should be created for each entry.</param>
        /// <param name="headerNameFunc">The func that takes a parameter and creates a header with the parameters name.</param>
        [Obsolete("Use CreateSerializableParameterComparisonEntries with Func<IParameterDefinition, IPhysicalQuantityDefinition, IPhysicalUnitDefinition> instead.")]
        public static IEnumerable<SerializableParameterComparisonEntry> CreateSerializableParameterComparisonEntries(IDataModel dataModel, IEnumerable<IParameterAddress> forceCheckParameters, Func<IPhysicalQuantityDefinition, IPhysicalUnitDefinition> onlinePhysicalUnitRequestFunc, Func<IParameter, bool> additionalFilterCondition, bool createHeaders, Func<IParameter, string> headerNameFunc)
        {
            // An empty list is returned for a null data model or null parameters.
            var parameters = dataModel?.GetParameters();
            var result = new List<SerializableParameterComparisonEntry>();
            if (parameters == null)
                return result;

            parameters = GetParametersWithDifferencesToOnline(parameters, forceCheckParameters, onlinePhysicalUnitRequestFunc, additionalFilterCondition).ToList();

            // Headers are built per parameter only when createHeaders is true, so headerNameFunc
            // is otherwise unused.
            foreach (var entry in parameters.Select(x => new SerializableParameterComparisonEntry(x, onlinePhysicalUnitRequestFunc?.Invoke(x.PhysicalQuantityDefinition), createHeaders ? CreateHeader(x) : null)).ToList())
                result.Add(entry);

            return result;

            // A null name function or a null name means this entry has no header.
            TextListGroupingControlHeader CreateHeader(IParameter parameter)
            {
                var name = headerNameFunc?.Invoke(parameter);
                if (name == null)
                    return null;

                return new TextListGroupingControlHeader(name);
            }
        }

        /// <inheritdoc cref="CreateSerializableParameterComparisonEntries(IDataModel, IEnumerable{IParameterAddress}, Func{IPhysicalQuantityDefinition, IPhysicalUnitDefinition}, Func{IParameter, bool})"/>
        /// <param name="onlinePhysicalUnitRequestFunc">A func that takes <see cref="IParameterDefinition"/> and <see cref="IPhysicalQuantityDefinition"/> and returns the related online <see cref="IPhysicalUnitDefinition"/>.</param>
        /// <param name="createHeaders">A bool indicating whether <see cref="TextListGroupingControlHeader"/> should be created for each entry.</param>
        /// <param name="headerNameFunc">The func that takes a parameter and creates a header with the parameters name.</param>
        public static IEnumerable<SerializableParameterComparisonEntry> CreateSerializableParameterComparisonEntries(IDataModel dataModel, IEnumerable<IParameterAddress> forceCheckParameters, Func<IParameterDefinition, IPhysicalQuantityDefinition, IPhysicalUnitDefinition> onlinePhysicalUnitRequestFunc, Func<IParameter, bool> additionalFilterCondition, bool createHeaders, Func<IParameter, string> headerNameFunc)
        {
            // A null data model or a null parameter list produces an empty list, so callers never
            // receive null.
            var parameters = dataModel?.GetParameters();
            var result = new List<SerializableParameterComparisonEntry>();
            if (parameters == null)
                return result;

            // The callback is invoked a second time below when each entry is built. The unit
            // stored in the entry comes from that call, not from the call that selected the
            // parameter.
            parameters = GetParametersWithDifferencesToOnline(parameters, forceCheckParameters, onlinePhysicalUnitRequestFunc, additionalFilterCondition).ToList();

            // When createHeaders is false, CreateHeader is never reached and headerNameFunc is
            // ignored. Each entry gets its own header instance, even when two parameters yield the
            // same name.
            foreach (var entry in parameters.Select(x => new SerializableParameterComparisonEntry(x, onlinePhysicalUnitRequestFunc?.Invoke(x.ParameterDefinition, x.PhysicalQuantityDefinition), createHeaders ? CreateHeader(x) : null)).ToList())
                result.Add(entry);

            return result;

            // A null headerNameFunc or a null returned name leaves that entry without a header
            // instead of creating one.
            TextListGroupingControlHeader CreateHeader(IParameter parameter)
            {
                var name = headerNameFunc?.Invoke(parameter);
                if (name == null)
                    return null;

                return new TextListGroupingControlHeader(name);
            }
        }

        /// <summary>
        /// The entries of all parameters of the data model that differ from their online values, without forced
        /// parameters and online units.
        /// </summary>
        public static IEnumerable<ParameterComparisonEntry> CreateParameterComparisonEntries(IDataModel dataModel)
            => CreateParameterComparisonEntries(dataModel, null, (Func<IParameterDefinition, IPhysicalQuantityDefinition, IPhysicalUnitDefinition>)null);

        /// <inheritdoc cref="CreateParameterComparisonEntries(IDataModel, IEnumerable{IParameterAddress}, Func{IPhysicalQuantityDefinition, IPhysicalUnitDefinition}, Func{IParameter, bool}, bool, string)"/>
        [Obsolete("Use CreateParameterComparisonEntries with Func<IParameterDefinition, IPhysicalQuantityDefinition, IPhysicalUnitDefinition> instead.")]
        public static IEnumerable<ParameterComparisonEntry> CreateParameterComparisonEntries(IDataModel dataModel, IEnumerable<IParameterAddress> forceCheckParameters, Func<IPhysicalQuantityDefinition, IPhysicalUnitDefinition> onlinePhysicalUnitRequestFunc, Func<IParameter, bool> additionalFilterCondition = null)
            => CreateParameterComparisonEntries(dataModel, forceCheckParameters, onlinePhysicalUnitRequestFunc, additionalFilterCondition, false, (string)null);

        /// <inheritdoc cref="CreateParameterComparisonEntries(IDataModel, IEnumerable{IParameterAddress}, Func{IPhysicalQuantityDefinition, IPhysicalUnitDefinition}, Func{IParameter, bool})"/>
        /// <param name="createHeaders">A bool indicating whether <see cref="TextListGroupingControlHeader"/> should be created for each entry.</param>
        /// <param name="headerName">The name for the <see cref="TextListGroupingControlHeader"/>.</param>
        [Obsolete("Use CreateParameterComparisonEntries with Func<IParameterDefinition, IPhysicalQuantityDefinition, IPhysicalUnitDefinition> instead.")]
        public static IEnumerable<ParameterComparisonEntry> CreateParameterComparisonEntries(IDataModel dataModel, IEnumerable<IParameterAddress> forceCheckParameters, Func<IPhysicalQuantityDefinition, IPhysicalUnitDefinition> onlinePhysicalUnitRequestFunc, Func<IParameter, bool> additionalFilterCondition, bool createHeaders, string headerName)
        {
            // An empty list is returned for a null data model or null parameters.
            var parameters = dataModel?.GetParameters();
            var result = new List<ParameterComparisonEntry>();
            if (parameters == null)
                return result;

            TextListGroupingControlHeader header = null;
            if (createHeaders)
                header = new TextListGroupingControlHeader(headerName);

            parameters = GetParametersWithDifferencesToOnline(parameters, forceCheckParameters, onlinePhysicalUnitRequestFunc, additionalFilterCondition).ToList();

            // The obsolete callback is called again with only the quantity definition, and every
            // entry shares the same header.
            foreach (var entry in parameters.Select(x => new ParameterComparisonEntry(x, onlinePhysicalUnitRequestFunc?.Invoke(x.PhysicalQuantityDefinition), header)).ToList())
                result.Add(entry);

            return result;
        }

        /// <inheritdoc cref="CreateParameterComparisonEntries(IDataModel, IEnumerable{IParameterAddress}, Func{IPhysicalQuantityDefinition, IPhysicalUnitDefinition}, Func{IParameter, bool})"/>
        /// <param name="onlinePhysicalUnitRequestFunc">A func that takes <see cref="IParameterDefinition"/> and <see cref="IPhysicalQuantityDefinition"/> and returns the related online <see cref="IPhysicalUnitDefinition"/>.</param>
        public static IEnumerable<ParameterComparisonEntry> CreateParameterComparisonEntries(IDataModel dataModel, IEnumerable<IParameterAddress> forceCheckParameters, Func<IParameterDefinition, IPhysicalQuantityDefinition, IPhysicalUnitDefinition> onlinePhysicalUnitRequestFunc, Func<IParameter, bool> additionalFilterCondition = null)
            => CreateParameterComparisonEntries(dataModel, forceCheckParameters, onlinePhysicalUnitRequestFunc, additionalFilterCondition, false, (string)null);

        /// <inheritdoc cref="CreateParameterComparisonEntries(IDataModel, IEnumerable{IParameterAddress}, Func{IPhysicalQuantityDefinition, IPhysicalUnitDefinition}, Func{IParameter, bool})"/>
        /// <param name="onlinePhysicalUnitRequestFunc">A func that takes <see cref="IParameterDefinition"/> and <see cref="IPhysicalQuantityDefinition"/> and returns the related online <see cref="IPhysicalUnitDefinition"/>.</param>
        /// <param name="createHeaders">A bool indicating whether <see cref="TextListGroupingControlHeader"/> should be created for each entry.</param>
        /// <param name="headerName">The name for the <see cref="TextListGroupingControlHeader"/>.</param>
        public static IEnumerable<ParameterComparisonEntry> CreateParameterComparisonEntries(IDataModel dataModel, IEnumerable<IParameterAddress> forceCheckParameters, Func<IParameterDefinition, IPhysicalQuantityDefinition, IPhysicalUnitDefinition> onlinePhysicalUnitRequestFunc, Func<IParameter, bool> additionalFilterCondition, bool createHeaders, string headerName)
        {
            // A null data model or a null parameter list produces an empty list rather than null.
            var parameters = dataModel?.GetParameters();
            var result = new List<ParameterComparisonEntry>();
            if (parameters == null)
                return result;

            // All entries share this one header instance, and it stays null when createHeaders is
            // false.
            TextListGroupingControlHeader header = null;
            if (createHeaders)
                header = new TextListGroupingControlHeader(headerName);

            parameters = GetParametersWithDifferencesToOnline(parameters, forceCheckParameters, onlinePhysicalUnitRequestFunc, additionalFilterCondition).ToList();

            // ParameterComparisonEntry is built from the same inputs as the serializable variant.
            // The online unit comes from a fresh callback call with both definitions.
            foreach (var entry in parameters.Select(x => new ParameterComparisonEntry(x, onlinePhysicalUnitRequestFunc?.Invoke(x.ParameterDefinition, x.PhysicalQuantityDefinition), header)).ToList())
                result.Add(entry);

            return result;
        }

        /// <inheritdoc cref="CreateParameterComparisonEntries(IDataModel, IEnumerable{IParameterAddress}, Func{IPhysicalQuantityDefinition, IPhysicalUnitDefinition}, Func{IParameter, bool})"/>
        /// <param name="onlinePhysicalUnitRequestFunc">A func that takes <see cref="IParameterDefinition"/> and <see cref="IPhysicalQuantityDefinition"/> and returns the related online <see cref="IPhysicalUnitDefinition"/>.</param>
        /// <param name="createHeaders">A bool indicating whether <see cref="TextListGroupingControlHeader"/> should be created for each entry.</param>
        /// <param name="headerNameFunc">The func that takes a parameter and creates a header with the parameters name.</param>
        [Obsolete("Use CreateParameterComparisonEntries with Func<IParameterDefinition, IPhysicalQuantityDefinition, IPhysicalUnitDefinition> instead.")]
        public static IEnumerable<ParameterComparisonEntry> CreateParameterComparisonEntries(IDataModel dataModel, IEnumerable<IParameterAddress> forceCheckParameters, Func<IPhysicalQuantityDefinition, IPhysicalUnitDefinition> onlinePhysicalUnitRequestFunc, Func<IParameter, bool> additionalFilterCondition, bool createHeaders, Func<IParameter, string> headerNameFunc)
        {
            // An empty list is returned for a null data model or null parameters.
            var parameters = dataModel?.GetParameters();
            var result = new List<ParameterComparisonEntry>();
            if (parameters == null)
                return result;

            parameters = GetParametersWithDifferencesToOnline(parameters, forceCheckParameters, onlinePhysicalUnitRequestFunc, additionalFilterCondition).ToList();

            // A header is built per parameter only when createHeaders is true.
            foreach (var entry in parameters.Select(x => new ParameterComparisonEntry(x, onlinePhysicalUnitRequestFunc?.Invoke(x.PhysicalQuantityDefinition), createHeaders ? CreateHeader(x) : null)).ToList())
                result.Add(entry);

            return result;

            // A missing name function or a null name leaves this entry without a header.
            TextListGroupingControlHeader CreateHeader(IParameter parameter)
            {
                // The callback receives the whole parameter, so it can name the header from any of
                // its properties.
                var name = headerNameFunc?.Invoke(parameter);
                if (name == null)
                    return null;

                return new TextListGroupingControlHeader(name);
            }
        }

        /// <inheritdoc cref="CreateParameterComparisonEntries(IDataModel, IEnumerable{IParameterAddress}, Func{IPhysicalQuantityDefinition, IPhysicalUnitDefinition}, Func{IParameter, bool})"/>
        /// <param name="onlinePhysicalUnitRequestFunc">A func that takes <see cref="IParameterDefinition"/> and <see cref="IPhysicalQuantityDefinition"/> and returns the related online <see cref="IPhysicalUnitDefinition"/>.</param>
        /// <param name="createHeaders">A bool indicating whether <see cref="TextListGroupingControlHeader"/> should be created for each entry.</param>
        /// <param name="headerNameFunc">The func that takes a parameter and creates a header with the parameters name.</param>
        public static IEnumerable<ParameterComparisonEntry> CreateParameterComparisonEntries(IDataModel dataModel, IEnumerable<IParameterAddress> forceCheckParameters, Func<IParameterDefinition, IPhysicalQuantityDefinition, IPhysicalUnitDefinition> onlinePhysicalUnitRequestFunc, Func<IParameter, bool> additionalFilterCondition, bool createHeaders, Func<IParameter, string> headerNameFunc)
        {
            // A null data model or a null parameter list produces an empty list rather than null.
            var parameters = dataModel?.GetParameters();
            var result = new List<ParameterComparisonEntry>();
            if (parameters == null)
                return result;

            parameters = GetParametersWithDifferencesToOnline(parameters, forceCheckParameters, onlinePhysicalUnitRequestFunc, additionalFilterCondition).ToList();

            // The header is created per parameter and only when createHeaders is true. The online
            // unit comes from a fresh callback call.
            foreach (var entry in parameters.Select(x => new ParameterComparisonEntry(x, onlinePhysicalUnitRequestFunc?.Invoke(x.ParameterDefinition, x.PhysicalQuantityDefinition), createHeaders ? CreateHeader(x) : null)).ToList())
                result.Add(entry);

            return result;

            // A missing name function or a null name gives the entry no header.
            TextListGroupingControlHeader CreateHeader(IParameter parameter)
            {
                var name = headerNameFunc?.Invoke(parameter);
                if (name == null)
                    return null;

                return new TextListGroupingControlHeader(name);
            }
        }

        /// <summary>
        /// Gets a enumerable of parameters from the given <paramref name="parameters"/> where different properties e.g. selected item instances in be merge any drawer or are not the same as online.
        /// </summary>
        /// <param name="parameters">The parameters which should be filtered.</param>
        /// <param name="forceCheckParameters">The collection of addresses of parameters which are always checked in the online comparison.</param>
        /// <param name="onlinePhysicalUnitRequestFunc">The function to get the online <see cref="IPhysicalUnitDefinition"/>.</param>
        /// <param name="additionalFilterCondition">An additional optional callback which can be used to perform a additional filter on each parameter that satisfied the default condition.</param>
        /// <returns>An enumerable of <see cref="IParameter"/> which is already filtered to only contain changed parameters.</returns>
        [Obsolete("Use GetParametersWithDifferencesToOnline with Func<IParameterDefinition, IPhysicalQuantityDefinition, IPhysicalUnitDefinition> instead.")]
        private static IEnumerable<IParameter> GetParametersWithDifferencesToOnline(IEnumerable<IParameter> parameters, IEnumerable<IParameterAddress> forceCheckParameters, Func<IPhysicalQuantityDefinition, IPhysicalUnitDefinition> onlinePhysicalUnitRequestFunc, Func<IParameter, bool> additionalFilterCondition)
        {
            var result = new List<IParameter>();
            // The list is materialised so both passes read the same snapshot of the parameters.
            var parametersList = parameters.ToList();

            // The obsolete unit pass works like the newer one but hands the callback only the
            // quantity definition. Without a callback this pass is skipped and only value
            // differences are reported.
            if (onlinePhysicalUnitRequestFunc != null)
                result.AddRange(parametersList.Where(x =>
                {
                    var onlinePhysicalUnitDefinition = onlinePhysicalUnitRequestFunc.Invoke(x.PhysicalQuantityDefinition);
                    return (!x.IsUserWritable || (forceCheckParameters?.Contains(x.ParameterAddress) ?? false)) && onlinePhysicalUnitDefinition != null && !Equals(onlinePhysicalUnitDefinition, x.SelectedPhysicalUnitDefinition);
                }));

            // The grouping matches the newer overload. Forced addresses bypass the extra filter,
            // and a null filter accepts every writable parameter before the difference test.
            result.AddRange(parametersList.Where(x => (x.IsUserWritable && (additionalFilterCondition?.Invoke(x) ?? true) || (forceCheckParameters?.Contains(x.ParameterAddress) ?? false)) && (x.IsNotInHighestPriorityDefinition || !x.AreProjectAndOnlineValueEqual())));

            // This duplicate removal works the same way as in the newer overload. The unit-pass
            // order wins when a parameter qualifies twice.
            return result.Distinct();
        }

        /// <inheritdoc cref="GetParametersWithDifferencesToOnline(IEnumerable{IParameter}, IEnumerable{IParameterAddress}, Func{IPhysicalQuantityDefinition, IPhysicalUnitDefinition}, Func{IParameter, bool})"/>
        /// <param name="onlinePhysicalUnitRequestFunc">A func that takes <see cref="IParameterDefinition"/> and <see cref="IPhysicalQuantityDefinition"/> and returns the related online <see cref="IPhysicalUnitDefinition"/>.</param>
        private static IEnumerable<IParameter> GetParametersWithDifferencesToOnline(IEnumerable<IParameter> parameters, IEnumerable<IParameterAddress> forceCheckParameters, Func<IParameterDefinition, IPhysicalQuantityDefinition, IPhysicalUnitDefinition> onlinePhysicalUnitRequestFunc, Func<IParameter, bool> additionalFilterCondition)
        {
            var result = new List<IParameter>();
            // The input is materialised once because both passes below walk it, and a lazy source
            // would otherwise be enumerated twice.
            var parametersList = parameters.ToList();

            // The unit pass looks only at parameters that are not user writable or whose address
            // is forced. additionalFilterCondition is never applied here. A null online unit means
            // there is nothing to compare, so this pass skips the parameter. The static Equals
            // handles a null selected unit, and a non-null online unit set against a null selected
            // one counts as a mismatch.
            if (onlinePhysicalUnitRequestFunc != null)
                result.AddRange(parametersList.Where(x =>
                {
                    var onlinePhysicalUnitDefinition = onlinePhysicalUnitRequestFunc.Invoke(x.ParameterDefinition, x.PhysicalQuantityDefinition);
                    // forceCheckParameters is searched with Enumerable.Contains for every
                    // parameter, using the default equality of the address type. A null collection
                    // forces nothing.
                    return (!x.IsUserWritable || (forceCheckParameters?.Contains(x.ParameterAddress) ?? false)) && onlinePhysicalUnitDefinition != null && !Equals(onlinePhysicalUnitDefinition, x.SelectedPhysicalUnitDefinition);
                }));

            // && binds tighter than ||, so this reads as (writable and passing the extra filter)
            // or forced, and only then requires the parameter to sit outside the highest-priority
            // definition or to differ from its online value. Forced addresses therefore skip
            // additionalFilterCondition. A null filter lets every writable parameter through to
            // the difference test.
            result.AddRange(parametersList.Where(x => (x.IsUserWritable && (additionalFilterCondition?.Invoke(x) ?? true) || (forceCheckParameters?.Contains(x.ParameterAddress) ?? false)) && (x.IsNotInHighestPriorityDefinition || !x.AreProjectAndOnlineValueEqual())));

            // A parameter that matches both passes is added twice, and Distinct keeps it once at
            // its first position. Unit mismatches therefore come before value differences. The
            // sequence is deferred and is only evaluated when the caller calls ToList.
            return result.Distinct();
        }
    }
}
