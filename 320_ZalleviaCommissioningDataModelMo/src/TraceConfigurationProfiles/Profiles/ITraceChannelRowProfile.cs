/*
 * The read-only data of one trace channel kept in a profile: its channel id, color, comment and
 * checked flag. It also holds the signal, named by address string, selected bit indexes and data
 * model.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
 using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles
{
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public interface ITraceChannelRowProfile
    {
        uint ChannelId { get; }
        Color ColorObject { get; }
        string Comment { get; }
        bool IsChecked { get; }
        string AddressString { get; }
        IEnumerable<byte> SelectedBitIndexes { get; }
        IDataModel DataModel { get; }
    }
}
