/*
 * Holds a trace configuration profile of the User type. The deserializer creates this kind for
 * saved items whose Type text is "User", and SerializeManager exports this kind by default. Name
 * and Category can be edited and raise change notifications. Channel rows and additional
 * information are copied into arrays when it is built, so later changes to the caller's sequences
 * do not reach the profile and enumerating them again does not re-run a query. The flag that marks
 * a match with the active trace configuration has a private setter and changes from outside only
 * through SetEqualToActiveTraceConfiguration.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;

namespace Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Profiles
{
    public class SimpleInstanceTraceConfigurationProfile : ObservableBase, ISetEqualToActiveTraceConfiguration, IInstanceTraceConfigurationProfile
    {
        public SimpleInstanceTraceConfigurationProfile(string pluginName, string name, string category, IEnumerable<ITraceChannelRowProfile> traceChannelRowProfiles, IEnumerable<TraceConfigurationAdditionalInformation> traceConfigurationAdditionalInformation = null)
        {
            PluginName = pluginName;
            Name = name;
            Category = category;
            // A null argument stays null instead of becoming an empty array, so code that reads
            // these properties must still expect a missing list.
            TraceChannelRowProfiles = traceChannelRowProfiles?.ToArray();
            AdditionalInformation = traceConfigurationAdditionalInformation?.ToArray();
        }

        private bool _equalToActiveTraceConfiguration;
        private LocalizedString _name;
        private LocalizedString _category;

        #region ITraceConfigurationProfile

        public LocalizedString Name
        {
            get => _name;
            set
            {
                // Returns early on an equal value, so an assignment that changes nothing fires no
                // notification.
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
        /// Maps to User rather than to a separate instance type; Deserialize relies on this text
        /// when it picks this class.
        /// </summary>
        public TraceConfigurationProfileType Type => TraceConfigurationProfileType.User;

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
