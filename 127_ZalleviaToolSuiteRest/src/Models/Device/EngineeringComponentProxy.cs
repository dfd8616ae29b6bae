/*
 * Pairs an engineering component with its locating path for JSON output, and carries child
 * component proxies, a product proxy and attribute proxies that a caller fills in. Only the name
 * and the path text come from the wrapped component. The raw path list is excluded from JSON by
 * JsonIgnore.
 */
using System.Collections.Generic;
using System.Text;
using Zallevia.EngineeringData.Contract;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Rest.Models.Device
{
    public class EngineeringComponentProxy
    {
        private Zallevia.EngineeringData.Contract.EngineeringComponent _engineeringComponent;
        private List<int> _path;

        public EngineeringComponentProxy(Zallevia.EngineeringData.Contract.EngineeringComponent engineeringComponent, IList<int> path)
        {
            _engineeringComponent = engineeringComponent;
            // Copying the path keeps this proxy independent of later changes to the caller's list.
            _path = new List<int>(path);
        }

        public string Path => PathToString();

        public string Name => _engineeringComponent.Name;

        /// <summary>
        /// Children starts empty, while Product and Attributes stay null until assigned.
        /// </summary>
        public List<EngineeringComponentProxy> Children { get; set; } = new List<EngineeringComponentProxy>();

        public EngineeringProductProxy Product { get; set; }

        public List<EngineeringAttributeProxy> Attributes { get; set; }

        [JsonIgnore]
        public IList<int> PathList => _path;

        /// <summary>
        /// Appends "-&gt;" after each index and a closing "|", so path [0, 3] becomes
        /// "0-&gt;3-&gt;|" and an empty path becomes "|".
        /// </summary>
        private string PathToString()
        {
            StringBuilder builder = new StringBuilder();
            foreach (int i in _path)
            {
                builder.Append(i);
                builder.Append("->");
            }

            builder.Append("|");
            return builder.ToString();
        }
    }
}
