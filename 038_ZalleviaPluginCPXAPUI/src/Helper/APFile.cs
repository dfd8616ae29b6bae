/*
 * Defines two fixed lookup lists: numeric file IDs paired with text descriptions, and a set of
 * file path strings. Each list is built fresh in its constructor and exposed as a public, mutable
 * field, so every instance gets its own copy that callers may change. APFileId is a plain mutable
 * pair of an ID and a description.
 */
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.UI.Helper
{
    public class APFileIds
    {
        public List<APFileId> APFiles;
        public APFileIds()
        {
            // The IDs are not contiguous, so an ID must be found by searching the list, not by
            // using it as an index.
            APFiles = new List<APFileId>
            {
                new APFileId(1, "asic_memory"),
                new APFileId(2, "startup_device_description"),
                new APFileId(3, "ext_mcu_fw_file"),
                new APFileId(4, "current_topology_json"),
                new APFileId(5, "target_topology_json"),
                new APFileId(6, "device_description"),
                new APFileId(7, "topology_svg"),
                new APFileId(99, "syslog"),
                new APFileId(20123, "test_file"),
            };
        }
    }

    public class APFileNames
    {
        public List<string> APFiles;
        public APFileNames()
        {
            // The first entry holds a literal angle-bracket placeholder segment rather than a
            // concrete path.
            APFiles = new List<string>
            {
                "/apfile/<ap-filenumber>",
                "/config/ap_topology.json",
                "/config/apdd.json",
                "/config/startup_apdd.json",
                "/var/tmp/engt_topology.json",
                "/var/tmp/ffwp_log.json"
            };
        }
    }

    public class APFileId
    {
        /// <summary>
        /// Neither argument is checked, so a null description is stored as given.
        /// </summary>
        public APFileId(uint id, string description)
        {
            ID = id;
            Description = description;
        }
        public uint ID { get; set; }
        public string Description { get; set; }
    }
}
