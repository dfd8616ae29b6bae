/*
 * Holds a fixed trace configuration profile: the plugin name, localized name and category, channel
 * rows and optional additional information are set once in the constructor, and Type always
 * reports ReadOnly. The only state that changes is whether the profile matches the active trace
 * configuration. Outside code reports this through SetEqualToActiveTraceConfiguration, and the
 * private setter raises PropertyChanged only when the value actually flips.
 */
namespace Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Profiles
{
    using System;
    using System.Collections.Generic;
    using Common;
    using Common.Interfaces.Types;
    using Interfaces.TraceConfigurationProfiles;
    using Interfaces.TraceConfigurationProfiles.Profiles;

    /// <summary>
    /// Simple implementation of a predefined trace configuration profiles.
    /// </summary>
    public class SimplePredefinedTraceConfigurationProfile : ObservableBase, IPredefinedTraceConfigurationProfile, ISetEqualToActiveTraceConfiguration
    {
        #region Fields

        /// <summary>
        /// Starts false until SetEqualToActiveTraceConfiguration reports otherwise.
        /// </summary>
        private bool _equalToActiveTraceConfiguration;

        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SimplePredefinedTraceConfigurationProfile"/> class. 
        /// </summary>
        /// <param name="pluginName">
        /// The plugin name.
        /// </param>
        /// <param name="name">
        /// The name.
        /// </param>
        /// <param name="category">
        /// The category.
        /// </param>
        /// <param name="traceChannelRowProfiles">
        /// The trace channel rows.
        /// </param>
        /// <param name="traceConfigurationAdditionalInformation">
        /// The trace configuration additional information.
        /// </param>
        public SimplePredefinedTraceConfigurationProfile(
            string pluginName,
            LocalizedString name,
            LocalizedString category,
            IEnumerable<ITraceChannelRowProfile> traceChannelRowProfiles,
            IEnumerable<TraceConfigurationAdditionalInformation> traceConfigurationAdditionalInformation = null)
        {
            PluginName = pluginName;
            Name = name;
            Category = category;
            // The sequences are stored as passed, without ToList, so a lazily built sequence is
            // enumerated again on every read.
            TraceChannelRowProfiles = traceChannelRowProfiles;
            // Left null when no additional information is given, since the parameter defaults to
            // null.
            AdditionalInformation = traceConfigurationAdditionalInformation;
        }

        #endregion
        #region Properties

        /// <inheritdoc />
        public LocalizedString Name { get; }

        /// <inheritdoc />
        public LocalizedString Category { get; }

        /// <inheritdoc />
        public TraceConfigurationProfileType Type => TraceConfigurationProfileType.ReadOnly;

        /// <inheritdoc />
        public string PluginName { get; }

        /// <inheritdoc />
        public IEnumerable<ITraceChannelRowProfile> TraceChannelRowProfiles { get; }

        /// <inheritdoc />
        public IEnumerable<TraceConfigurationAdditionalInformation> AdditionalInformation { get; }

        /// <inheritdoc />
        public bool EqualToActiveTraceConfiguration
        {
            get => _equalToActiveTraceConfiguration;
            private set
            {
                // Setting the current value again raises nothing, so repeated reports of the same
                // state do not notify listeners.
                if (value == _equalToActiveTraceConfiguration)
                {
                    return;
                }

                _equalToActiveTraceConfiguration = value;
                OnPropertyChanged(nameof(EqualToActiveTraceConfiguration));
            }
        }

        #endregion
        #region Methods

        /// <inheritdoc />
        public void SetEqualToActiveTraceConfiguration(bool equalToActiveTraceConfiguration)
        {
            // The setter is private, so this method is the only way to change the flag from
            // outside.
            EqualToActiveTraceConfiguration = equalToActiveTraceConfiguration;
        }

        #endregion
    }
}
