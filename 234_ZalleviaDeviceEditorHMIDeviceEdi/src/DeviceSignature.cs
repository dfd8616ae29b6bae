/*
 * Identifies one device description by type, id and version text, and exposes the version parsed
 * for comparison.
 */
using System;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    public class DeviceSignature
    {
        public DeviceSignature(string Type, string Id, string Version)
        {
            this.Type = Type;
            this.Id = Id;
            this.Version = Version;
        }
        
        public string Id
        {
            get;
            set;
        }
        public string Type
        {
            get;
            set;
        }
        public string Version
        {
            get;
            set;
        }

        /// <summary>
        /// Any text System.Version cannot parse, such as null or a single number like "1", yields
        /// 0.0, so such entries lose every version comparison.
        /// </summary>
        public Version VersionValue
        {
            get
            {
                try
                {
                    return new Version(Version);
                }
                catch
                {
                    return new Version("0.0");
                }
            }
        }

    }

}
