/*
 * Reads and writes trace configuration profiles as indented UTF-8 JSON in the "S1.1" layout.
 * Serialize and SerializeManager wrap the profiles in a
 * TraceConfigurationProfilesExportContainerVS1_1, which also records the Version field, and hand
 * it to JsonConvert. Both writing paths reject Predefined profiles. Supports parses the bytes only
 * far enough to compare the top-level Version string with Version. Deserialize rebuilds user and
 * global profiles from the containers, resolving each channel row's data model through its stored
 * index, and adds them to the manager only after every item has been built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Serializers;
using Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Profiles;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Serializers.ExportContainersVS1_1
{
    /// <summary>
    ///     Class used as a serializer for the specific export format (e.g. <see cref="TraceConfigurationProfileExportContainerVS1_1" /> or <see cref="TraceChannelRowProfileExportContainerVS1_1" />
    ///     belongs to the export format.
    ///     The serialized <see cref="byte" /> arrays are in <see cref="Encoding.UTF8" /> json format (<see cref="JsonConvert" />)
    /// </summary>
    public class TraceConfigurationProfilesSerializerVS1_1 : IConcreteTraceConfigurationProfilesSerializer
    {
        #region Consts

        /// <summary>
        /// Version tag written into every export and compared by Supports. The match must be exact
        /// and case-sensitive, so if this text changes, files already written with the old tag are
        /// no longer recognised.
        /// </summary>
        internal const string Version = "S1.1";

        #endregion

        #region Public methods

        /// <inheritdoc />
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

            // Materialised once so the Predefined check and the container construction read the
            // same items, and the source is enumerated only once.
            var profiles = traceConfigurationProfiles.ToList();

            // Predefined profiles cannot be exported. A single one makes the whole call throw
            // before any JSON is produced.
            if (profiles.Any(x => x.Type == TraceConfigurationProfileType.Predefined))
            {
                throw new NotSupportedException("TraceConfigurationProfileType.Predefined is not supported in Serialize method!");
            }

            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new TraceConfigurationProfilesExportContainerVS1_1(dataModelManager, profiles), Formatting.Indented));
        }

        /// <inheritdoc />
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

            // Only profiles whose Type equals the requested type are exported. When none match,
            // the result is still a container with an empty Items list.
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new TraceConfigurationProfilesExportContainerVS1_1(dataModelManager, traceConfigurationProfilesManager.TraceConfigurationProfiles.Where(x => x.Type == traceConfigurationProfileType)), Formatting.Indented));
        }

        /// <inheritdoc />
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

            // Null input is reported as failure rather than thrown, unlike the null checks above.
            if (serializedDataBytes == null)
            {
                return false;
            }

            TraceConfigurationProfilesExportContainerVS1_1 exportContainer;

            try
            {
                // Malformed JSON, a root of the wrong shape, or a missing property marked
                // Required.Always all raise exceptions here, and each of them becomes a false
                // result.
                exportContainer = JsonConvert.DeserializeObject<TraceConfigurationProfilesExportContainerVS1_1>(Encoding.UTF8.GetString(serializedDataBytes));
            }
            catch (Exception)
            {
                return false;
            }

            // A null container or list returns false. An empty list passes, and the method then returns true
            // with nothing added.
            if (exportContainer?.Items == null)
            {
                return false;
            }

            var createdTraceConfigurationProfiles = new List<ITraceConfigurationProfile>();

            try
            {
                foreach (var item in exportContainer.Items)
                {
                    // A single Predefined item rejects the whole file. Profiles are only added to
                    // the manager after the loop, so nothing from this file is added.
                    if (item.Type == TraceConfigurationProfileType.Predefined.ToString())
                    {
                        // Not supported export!
                        return false;
                    }

                    // Each row's DataModelIndex is turned back into a data model through
                    // dataModelManager.GetDataModel. Export omits Color when it equals a default
                    // Color. On import, a missing Color therefore falls back to the string form of
                    // a default Color, which is then converted back to a Color, so both sides
                    // agree on the default.
                    var traceChannelRowProfiles = item.TraceChannelRowProfiles?.Select(x =>
                        new TraceChannelRowProfile(x.ChannelId, x.IsChecked, x.AddressString, dataModelManager.GetDataModel(x.DataModelIndex), x.SelectedBitIndexes?.ToList(), (Color)(x.Color ?? (string)new Color()), x.Comment)).ToList();

                    List<TraceConfigurationAdditionalInformation> additionalInformation = item.AdditionalInformation?.Select(x => new TraceConfigurationAdditionalInformation(x.Key, x.Value)).ToList();

                    // An item whose Type text is neither User nor Global matches neither branch
                    // and is skipped without failing the call.
                    if (item.Type == TraceConfigurationProfileType.User.ToString())
                    {
                        createdTraceConfigurationProfiles.Add(CreateInstanceTraceConfigurationProfile(item.PluginName, item.Name, item.Category, traceChannelRowProfiles, additionalInformation));
                    }

                    if (item.Type == TraceConfigurationProfileType.Global.ToString())
                    {
                        createdTraceConfigurationProfiles.Add(CreateGlobalTraceConfigurationProfile(item.PluginName, item.Name, item.Category, traceChannelRowProfiles, additionalInformation));
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while building profiles, such as a data model index that cannot be
                // resolved, discards everything built so far and reports failure.
                return false;
            }

            // Adding starts only after every item was built, so the manager receives either all
            // profiles of the file or none of them. Exceptions thrown by
            // AddTraceConfigurationProfile are not caught here.
            foreach (var traceConfigurationProfile in createdTraceConfigurationProfiles)
            {
                traceConfigurationProfilesManager.AddTraceConfigurationProfile(traceConfigurationProfile);
            }

            return true;
        }

        /// <inheritdoc />
        public bool Supports(byte[] serializedDataBytes)
        {
            if (serializedDataBytes == null)
            {
                return false;
            }

            try
            {
                // Only the Version value is checked, not the rest of the layout. JSON whose root
                // is not an object throws here. JSON without a Version gives null, which fails the
                // comparison, so both cases return false.
                if (!CheckVersionText(JObject.Parse(Encoding.UTF8.GetString(serializedDataBytes))["Version"]?.Value<string>()))
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Private methods

        private static bool CheckVersionText(string savedDataVersion)
        {
            return savedDataVersion == Version;
        }

        /// <summary>
        /// User items become SimpleInstanceTraceConfigurationProfile and Global items become
        /// SimpleGlobalTraceConfigurationProfile, both built from the same decoded fields.
        /// </summary>
        private static IInstanceTraceConfigurationProfile CreateInstanceTraceConfigurationProfile(string pluginName,
            string name,
            string category,
            IEnumerable<TraceChannelRowProfile> traceChannelRowProfiles,
            IEnumerable<TraceConfigurationAdditionalInformation> traceConfigurationAdditionalInformation)
        {
            return new SimpleInstanceTraceConfigurationProfile(pluginName, name, category, traceChannelRowProfiles, traceConfigurationAdditionalInformation);
        }

        private static IGlobalTraceConfigurationProfile CreateGlobalTraceConfigurationProfile(string pluginName,
            string name,
            string category,
            IEnumerable<TraceChannelRowProfile> traceChannelRowProfiles,
            IEnumerable<TraceConfigurationAdditionalInformation> traceConfigurationAdditionalInformation)
        {
            return new SimpleGlobalTraceConfigurationProfile(pluginName, name, category, traceChannelRowProfiles, traceConfigurationAdditionalInformation);
        }

        #endregion
    }
}
