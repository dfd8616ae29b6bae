using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Serializers.ExportContainersVS1_1
{
    /// <summary>
    ///     Container class used to keep the <see cref="ITraceConfigurationProfile" /> items that is compatible with
    ///     the exported file version <see cref="TraceConfigurationProfilesSerializerVS1_1.Version" />. DO NOT CHANGE
    ///     ANYTHING IN HERE AFTER IT IS RELEASED.
    /// </summary>
    public class TraceConfigurationProfilesExportContainerVS1_1
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="TraceConfigurationProfilesExportContainerVS1_1" /> class. Only for
        ///     deserialization.
        /// </summary>
        public TraceConfigurationProfilesExportContainerVS1_1()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="TraceConfigurationProfilesExportContainerVS1_1" /> class.
        /// </summary>
        /// <param name="dataModelManager">
        ///     The data model manager.
        /// </param>
        /// <param name="traceConfigurationProfiles">
        ///     The source.
        /// </param>
        /// <exception cref="ArgumentNullException">
        ///     <paramref name="dataModelManager" /> is <b>null</b>
        ///     or
        ///     <paramref name="traceConfigurationProfiles" /> is <b>null</b>.
        /// </exception>
        public TraceConfigurationProfilesExportContainerVS1_1(IDataModelManager dataModelManager, IEnumerable<ITraceConfigurationProfile> traceConfigurationProfiles)
        {
            // Version is set by its initializer, so every container created in code carries the
            // current version. A file without a Version key fails to deserialize because the field
            // is Required.Always.
            if (dataModelManager == null)
            {
                throw new ArgumentNullException(nameof(dataModelManager));
            }

            if (traceConfigurationProfiles == null)
            {
                throw new ArgumentNullException(nameof(traceConfigurationProfiles));
            }

            // ToList runs the outer projection now, so the null checks in each profile container
            // constructor fire here. The nested row and information sequences stay lazy until the
            // JSON is written.
            Items = traceConfigurationProfiles.Select(x => new TraceConfigurationProfileExportContainerVS1_1(dataModelManager, x)).ToList();
        }

        #region Json fields

        /// <summary>
        ///     <para>Type of the json field: <see cref="string" /></para>
        ///     <para>Used value: <see cref="TraceConfigurationProfilesSerializerVS1_1.Version" /></para>
        /// </summary>
        [JsonProperty("Version", Required = Required.Always)]
        public string Version { get; set; } = TraceConfigurationProfilesSerializerVS1_1.Version;

        /// <summary>
        ///     <para>
        ///         Type of the json field: <see cref="List{T}" />
        ///         of type <see cref="TraceConfigurationProfileExportContainerVS1_1" />
        ///     </para>
        ///     <para>Used value: <see cref="ITraceConfigurationProfile" /> items.</para>
        /// </summary>
        [JsonProperty("Items", Required = Required.Always)]
        public List<TraceConfigurationProfileExportContainerVS1_1> Items { get; set; }

        #endregion
    }
}
