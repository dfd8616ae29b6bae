/*
 * Models a plugin's status together with a separate open flag.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zallevia.ToolSuite.Rest.Models.Device
{
    public class PluginState
    {

        public PluginStatus PluginStatus { get; set; }

        public bool IsOpen { get; set; }
    }

    public enum PluginStatus
    {
        /// <summary>
        /// By default Newtonsoft writes this enum as its number, so close is 0 and reordering
        /// members changes values.
        /// </summary>
        close,
        open,
        connect,
        disconnect,
        closing,
        opening,
        connecting,
        disconnecting
    }


}
