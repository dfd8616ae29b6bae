/*
 * Reads and writes trace configuration profiles as UTF-8 JSON in the S1.0 format, with the export
 * containers as the document shape. Serialize writes a given set of profiles, and SerializeManager
 * writes every profile of one type held by a manager; both refuse Predefined profiles. Deserialize
 * parses the bytes, rebuilds User and Global profiles as the simple profile classes, and only then
 * adds them to the manager. Supports checks the top-level Version text, so a caller can test the
 * bytes before calling Deserialize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Serializers;
using Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Profiles;
using Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Serializers.ExportContainersVS1_0;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Serializers
{
    public class TraceConfigurationProfilesSerializerVS1_0 : IConcreteTraceConfigurationProfilesSerializer
    {
        /// <summary>
        /// The root container writes this into each exported document, and CheckVersionText
        /// compares against it exactly, so changing it makes files written with the old text
        /// unsupported here.
        /// </summary>
        internal const string Version = "S1.0";

        public byte[] Serialize(IDataModelManager dataModelManager, IEnumerable<ITraceConfigurationProfile> traceConfigurationProfiles)
        {
            if (dataModelManager == null)
            {
                throw new ArgumentNullException(nameof(dataModelManager));
            }

            if (traceConfigurationProfiles == null)
            {
                throw new ArgumentNullException(nameof(traceConfigurationProfiles));
            }

            // The input is turned into a list once, so the Predefined check and the export walk
            // the same items and a lazy source is not enumerated twice.
            var actualTraceConfigurationProfiles = traceConfigurationProfiles.ToList();

            // The check runs before any container is built, so one Predefined profile rejects the
            // whole call and no bytes are produced.
            if (actualTraceConfigurationProfiles.Any(x => x.Type == TraceConfigurationProfileType.Predefined))
            {
                throw new NotSupportedException("TraceConfigurationProfileType.Predefined is not supported in Serialize method!");
            }

            var export = new TraceConfigurationProfilesExportContainerVS1_0(dataModelManager, actualTraceConfigurationProfiles);

            var serialized = JsonConvert.SerializeObject(export, Formatting.Indented);

            var serializedDataBytes = Encoding.UTF8.GetBytes(serialized);
            return serializedDataBytes;
        }

        public byte[] SerializeManager(IDataModelManager dataModelManager, ITraceConfigurationProfilesManager traceConfigurationProfilesManager, TraceConfigurationProfileType traceConfigurationProfileType = TraceConfigurationProfileType.User)
        {
            if (dataModelManager == null)
            {
                throw new ArgumentNullException(nameof(dataModelManager));
            }

            if (traceConfigurationProfilesManager == null)
            {
                throw new ArgumentNullException(nameof(traceConfigurationProfilesManager));
            }

            if (traceConfigurationProfileType == TraceConfigurationProfileType.Predefined)
            {
                throw new NotSupportedException("TraceConfigurationProfileType.Predefined is not supported in SerializeManager method!");
            }

            // Only profiles of the requested type are exported; with the default User, any Global
            // profiles in the same manager are left out, so exporting both types takes two calls.
            var export = new TraceConfigurationProfilesExportContainerVS1_0(dataModelManager, traceConfigurationProfilesManager.TraceConfigurationProfiles.Where(x => x.Type == traceConfigurationProfileType));

            var serialized = JsonConvert.SerializeObject(export, Formatting.Indented);

            var serializedDataBytes = Encoding.UTF8.GetBytes(serialized);
            return serializedDataBytes;
        }

        public bool Deserialize(IDataModelManager dataModelManager, ITraceConfigurationProfilesManager traceConfigurationProfilesManager, byte[] serializedDataBytes)
        {
            if (dataModelManager == null)
            {
                throw new ArgumentNullException(nameof(dataModelManager));
            }

            if (traceConfigurationProfilesManager == null)
            {
                throw new ArgumentNullException(nameof(traceConfigurationProfilesManager));
            }

            if (serializedDataBytes == null)
            {
                throw new ArgumentNullException(nameof(serializedDataBytes));
            }

            TraceConfigurationProfilesExportContainerVS1_0 savedData;

            try
            {
                // Malformed JSON or a missing required property throws inside the converter, and
                // this call reports it as false instead of passing the exception on.
                savedData = JsonConvert.DeserializeObject<TraceConfigurationProfilesExportContainerVS1_0>(Encoding.UTF8.GetString(serializedDataBytes));
            }
            catch (Exception)
            {
                return false;
            }

            // A JSON null document gives a null container, and the check rejects it here.
            if (savedData?.Items == null)
            {
                return false;
            }

            // Profiles are collected here first, so a failure on any item returns false before the
            // manager has received anything.
            var deSerializedTraceConfigurationProfiles = new List<ITraceConfigurationProfile>();

            try
            {
                foreach (var saveData in savedData.Items)
                {
                    // One Predefined item rejects the whole document, in line with the export
                    // side, which never writes that type.
                    if (saveData.Type == TraceConfigurationProfileType.Predefined.ToString())
                    {
                        return false;
                    }

                    // ToList forces the rows to be built inside the try block, so a failing
                    // GetDataModel lookup or colour conversion is caught and becomes false. A
                    // missing Color is replaced by the text form of the default Color before
                    // conversion, and a null row list stays null.
                    var traceChannelRowProfiles = saveData.TraceChannelRowProfiles?.Select(x => new TraceChannelRowProfile(x.ChannelId, x.IsChecked, x.AddressString, dataModelManager.GetDataModel(x.DataModelIndex), colorObject: (Color)(x.Color ?? (string)default(Color)), comment: x.Comment)).ToList();
                    var traceConfigurationAdditionalInformation = saveData.AdditionalInformation?.Select(x => new TraceConfigurationAdditionalInformation(x.Key, x.Value)).ToList();

                    // Type text is compared with the enum names written on export: "User" gives an
                    // instance profile and "Global" a global one; any other text is skipped with
                    // no error.
                    if (saveData.Type == TraceConfigurationProfileType.User.ToString())
                    {
                        deSerializedTraceConfigurationProfiles.Add(CreateInstanceTraceConfigurationProfile(saveData.PluginName, saveData.Name, saveData.Category, traceChannelRowProfiles, traceConfigurationAdditionalInformation));
                    }

                    if (saveData.Type == TraceConfigurationProfileType.Global.ToString())
                    {
                        deSerializedTraceConfigurationProfiles.Add(CreateGlobalTraceConfigurationProfile(saveData.PluginName, saveData.Name, saveData.Category, traceChannelRowProfiles, traceConfigurationAdditionalInformation));
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            // Adding happens outside the try block, so an exception thrown by the manager here
            // reaches the caller.
            foreach (var deSerializedTraceConfigurationProfile in deSerializedTraceConfigurationProfiles)
            {
                traceConfigurationProfilesManager.AddTraceConfigurationProfile(deSerializedTraceConfigurationProfile);
            }

            return true;
        }

        private static IInstanceTraceConfigurationProfile CreateInstanceTraceConfigurationProfile(string pluginName, string name, string category, IEnumerable<TraceChannelRowProfile> traceChannelRowProfiles, IEnumerable<TraceConfigurationAdditionalInformation> traceConfigurationAdditionalInformation)
        {
            return new SimpleInstanceTraceConfigurationProfile(pluginName, name, category, traceChannelRowProfiles, traceConfigurationAdditionalInformation);
        }

        private static IGlobalTraceConfigurationProfile CreateGlobalTraceConfigurationProfile(string pluginName, string name, string category, IEnumerable<TraceChannelRowProfile> traceChannelRowProfiles, IEnumerable<TraceConfigurationAdditionalInformation> traceConfigurationAdditionalInformation)
        {
            return new SimpleGlobalTraceConfigurationProfile(pluginName, name, category, traceChannelRowProfiles, traceConfigurationAdditionalInformation);
        }

        /// <summary>
        /// Reads only the top-level Version property and does not deserialize the whole container,
        /// so a document with the right version but a bad body still returns true here and fails
        /// later in Deserialize.
        /// </summary>
        public bool Supports(byte[] serializedDataBytes)
        {
            if (serializedDataBytes == null)
            {
                return false;
            }

            try
            {
                var jToken = JObject.Parse(Encoding.UTF8.GetString(serializedDataBytes))["Version"];
                // A missing Version gives null, which never equals the constant; for example
                // "S1.0" passes and "S1.1" fails.
                string savedSerializedDataVersion = (jToken == null) ? null : Newtonsoft.Json.Linq.Extensions.Value<string>(jToken);

                if (!CheckVersionText(savedSerializedDataVersion))
                {
                    return false;
                }
            }
            catch
            {
                // Bytes that are not a JSON object, or a Version that cannot be converted to a
                // string, end up here and count as unsupported.
                return false;
            }

            return true;
        }

        private static bool CheckVersionText(string savedDataVersion)
        {
            return savedDataVersion == Version;
        }
    }
}
