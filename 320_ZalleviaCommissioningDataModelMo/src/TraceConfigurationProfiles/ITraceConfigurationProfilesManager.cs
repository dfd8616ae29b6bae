/*
 * Contract for the manager of trace configuration profiles. It holds the profile collection,
 * creates instance profiles from the active channel rows and writes a profile over those rows. It
 * reaches the trace configuration manager through the Func property of
 * INeedTraceConfigurationManager, and it reports changes to the collection with lists of added and
 * removed profiles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.EventArgs;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.CustomEventArgs;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles
{
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public interface ITraceConfigurationProfilesManager : IManager, IDisposable, INeedMessenger, INeedInitialization, INotifyPropertyChanged, INeedTraceConfigurationManager
    {
        /// <summary>
        /// Raised with the new value of TraceConfigurationHasConfiguredTraceChannels.
        /// </summary>
        event System.EventHandler<DataEventArgs<bool>> TraceConfigurationHasConfiguredTraceChannelsChanged;

        event System.EventHandler<TraceConfigurationProfilesChangedEventArgs> TraceConfigurationProfilesChanged;

        /// <summary>
        /// Each profile is typed by TraceConfigurationProfileType, where User and Instance are the
        /// same value.
        /// </summary>
        IEnumerable<ITraceConfigurationProfile> TraceConfigurationProfiles { get; }
        bool TraceConfigurationHasConfiguredTraceChannels { get; }

        bool AddTraceConfigurationProfile(ITraceConfigurationProfile traceConfigurationProfile);

        bool DeleteTraceConfigurationProfile(ITraceConfigurationProfile traceConfigurationProfile);

        /// <summary>
        /// Takes the same name, category and optional extra information as
        /// AddActiveTraceConfigurationToInstanceTraceConfigurationProfiles, but returns the profile
        /// itself instead of a bool. If the information list is left out, it defaults to null.
        /// </summary>
        IInstanceTraceConfigurationProfile CreateInstanceTraceConfigurationProfileFromActiveTraceConfiguration(
            string name,
            string category,
            IEnumerable<TraceConfigurationAdditionalInformation> traceConfigurationAdditionalInformation = null);

        /// <summary>
        /// Add a new <see cref="IInstanceTraceConfigurationProfile"/> by creating one from the currently active <see cref="ITraceConfigurationManager"/> trace channel rows.
        /// </summary>
        bool AddActiveTraceConfigurationToInstanceTraceConfigurationProfiles(
            string name,
            string category,
            IEnumerable<TraceConfigurationAdditionalInformation> traceConfigurationAdditionalInformation = null);

        /// <summary>
        /// Overrides the currently active <see cref="ITraceConfigurationManager"/> trace channel rows with the trace channel rows from the supplied <see cref="ITraceConfigurationProfile"/>
        /// </summary>
        bool ApplyTraceConfigurationProfilesToActiveTraceConfiguration(ITraceConfigurationProfile traceConfigurationProfile);
    }
}
