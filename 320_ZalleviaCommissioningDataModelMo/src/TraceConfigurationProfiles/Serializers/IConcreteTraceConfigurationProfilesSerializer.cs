/*
 * Contract for serializing trace profiles, either a given sequence or one type of a manager's
 * profiles, to bytes, reading bytes back into a manager, and testing bytes first with Supports.
 * Unlike ITraceConfigurationProfilesSerializer, it takes no file version argument.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Serializers
{
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public interface IConcreteTraceConfigurationProfilesSerializer
    {
        byte[] Serialize(IDataModelManager dataModelManager, IEnumerable<ITraceConfigurationProfile> traceConfigurationProfiles);
        /// <summary>
        /// If the type is left out, Instance is used, which is also the value of User and
        /// AssemblyTraceConfiguration.
        /// </summary>
        byte[] SerializeManager(
            IDataModelManager dataModelManager,
            ITraceConfigurationProfilesManager traceConfigurationProfilesManager,
            TraceConfigurationProfileType traceConfigurationProfileType = TraceConfigurationProfileType.Instance);

        bool Deserialize(IDataModelManager dataModelManager, ITraceConfigurationProfilesManager traceConfigurationProfilesManager, byte[] serializedDataBytes);

        bool Supports(byte[] serializedDataBytes);
    }
}
