/*
 * A stored trace configuration: its type, plugin name, localized name and category, its channel
 * rows, its key-value extra information, and whether it matches the active trace configuration.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.Interfaces.Types;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles
{
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public interface ITraceConfigurationProfile : INotifyPropertyChanged
    {
        /// <summary>
        /// The values are Predefined, Instance and Global; the other names in the enum are aliases
        /// of these.
        /// </summary>
        TraceConfigurationProfileType Type { get; }
        string PluginName { get; }
        LocalizedString Name { get; }
        LocalizedString Category { get; }
        IEnumerable<ITraceChannelRowProfile> TraceChannelRowProfiles { get; }
        IEnumerable<TraceConfigurationAdditionalInformation> AdditionalInformation { get; }
        bool EqualToActiveTraceConfiguration { get; }
    }
}
