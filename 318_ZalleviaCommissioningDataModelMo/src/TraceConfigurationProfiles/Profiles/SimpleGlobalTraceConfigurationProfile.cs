/*
 * Holds a trace configuration profile of the Global type. Its name and category can be changed and
 * raise change notifications, while its channel rows and additional information are fixed when it
 * is built. The deserializer creates it for saved items whose Type text is "Global". The owner
 * marks it through SetEqualToActiveTraceConfiguration when it matches the active trace
 * configuration; the flag's setter is private, so that method is the only way to change it from
 * outside. Both sequences are stored exactly as passed, with no copy.
 */
using System.Collections.Generic;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;

namespace Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Profiles
{
    public class SimpleGlobalTraceConfigurationProfile : ObservableBase, ISetEqualToActiveTraceConfiguration, IGlobalTraceConfigurationProfile
    {
        public SimpleGlobalTraceConfigurationProfile(string pluginName, string name, string category, IEnumerable<ITraceChannelRowProfile> traceChannelRowProfiles, IEnumerable<TraceConfigurationAdditionalInformation> traceConfigurationAdditionalInformation = null)
        {
            // Name and Category are assigned through their setters, so the string arguments become
            // LocalizedString values and each assignment can raise a change notification.
            PluginName = pluginName;
            Name = name;
            Category = category;
            TraceChannelRowProfiles = traceChannelRowProfiles;
            AdditionalInformation = traceConfigurationAdditionalInformation;
        }

        private bool _equalToActiveTraceConfiguration;
        private LocalizedString _name;
        private LocalizedString _category;

        #region IGlobalTraceConfigurationProfile

        public LocalizedString Name
        {
            get => _name;
            set
            {
                // An equal value returns early, so listeners hear only about real changes;
                // Category and the flag use the same guard.
                if (value.Equals(_name))
                {
                    return;
                }

                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public LocalizedString Category
        {
            get => _category;
            set
            {
                if (value.Equals(_category))
                {
                    return;
                }

                _category = value;
                OnPropertyChanged(nameof(Category));
            }
        }

        /// <summary>
        /// Always Global; the serializer writes this enum name as the Type text and matches it
        /// again on import.
        /// </summary>
        public TraceConfigurationProfileType Type => TraceConfigurationProfileType.Global;

        public string PluginName { get; }

        public IEnumerable<ITraceChannelRowProfile> TraceChannelRowProfiles { get; }

        public IEnumerable<TraceConfigurationAdditionalInformation> AdditionalInformation { get; }

        public bool EqualToActiveTraceConfiguration
        {
            get => _equalToActiveTraceConfiguration;
            private set
            {
                if (value == _equalToActiveTraceConfiguration)
                {
                    return;
                }

                _equalToActiveTraceConfiguration = value;
                OnPropertyChanged(nameof(EqualToActiveTraceConfiguration));
            }
        }

        public void SetEqualToActiveTraceConfiguration(bool equalToActiveTraceConfiguration)
        {
            EqualToActiveTraceConfiguration = equalToActiveTraceConfiguration;
        }

        #endregion

    }
}
