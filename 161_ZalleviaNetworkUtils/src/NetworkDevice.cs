/*
 * Holds a capture device's name, description and link type as text.
 */
namespace Zallevia.Network.Utils
{
    public class NetworkDevice
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string CurrentLinkType { get; set; }
    }
}
