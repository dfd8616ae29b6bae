/*
 * Contract for serializing trace configuration profiles to bytes and back. The caller chooses a
 * file version when writing, but Deserialize and Supports take only the bytes and no version
 * argument.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Serializers
{
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public interface ITraceConfigurationProfilesSerializer
    {
        /// <summary>
        /// If no version is given, VS1_1 (value 1) is written. VD1_0 and VD1_1 are numbered 10 and
        /// 11, and Default, value 12, is refused by the serializers.
        /// </summary>
        byte[] Serialize(
            IDataModelManager dataModelManager,
            IEnumerable<ITraceConfigurationProfile> traceConfigurationProfiles,
            TraceConfigurationProfilesFileVersion traceConfigurationProfilesFileVersion = TraceConfigurationProfilesFileVersion.VS1_1);

        byte[] SerializeManager(
            IDataModelManager dataModelManager,
            ITraceConfigurationProfilesManager traceConfigurationProfilesManager,
            TraceConfigurationProfilesFileVersion traceConfigurationProfilesFileVersion = TraceConfigurationProfilesFileVersion.VS1_1,
            TraceConfigurationProfileType traceConfigurationProfileType = TraceConfigurationProfileType.Instance);

        bool Deserialize(IDataModelManager dataModelManager, ITraceConfigurationProfilesManager traceConfigurationProfilesManager, byte[] serializedDataBytes);

        bool Supports(byte[] serializedDataBytes);
    }
}
