/*
 * Pairs an engineering attribute with the integer path that locates it, exposing its name and a
 * text form of the path. The raw path list is hidden from Newtonsoft JSON output by JsonIgnore.
 */
using System.Collections.Generic;
using System.Text;
using Zallevia.EngineeringData.Contract;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Rest.Models.Device
{
    public class EngineeringAttributeProxy
    {
        private EngineeringAttribute _engineeringAttribute;
        private List<int> _path;

        public EngineeringAttributeProxy(EngineeringAttribute attribute, IList<int> path)
        {
            _engineeringAttribute = attribute;
            // The path is copied, so later changes to the caller's list do not alter this proxy.
            _path = new List<int>(path);
        }

        public string Path => PathToString();

        public string Name => _engineeringAttribute.Name;

        [JsonIgnore]
        public IList<int> PathList => _path;

        /// <summary>
        /// Every index is followed by "-&gt;" and the text ends with "|", so path [2, 5] gives
        /// "2-&gt;5-&gt;|" and an empty path gives "|".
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
