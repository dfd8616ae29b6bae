/*
 * Pairs an engineering product with the integer path that locates it, exposing its name and the
 * path as text for JSON output. It also holds a list of attribute proxies that the caller
 * supplies. The raw path list is left out of JSON by JsonIgnore.
 */
using System.Collections.Generic;
using System.Text;
using Zallevia.EngineeringData.Contract;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Rest.Models.Device
{
    public class EngineeringProductProxy
    {
        private EngineeringProduct _engineeringProduct;
        private List<int> _path;

        public EngineeringProductProxy(EngineeringProduct product, IList<int> path)
        {
            _engineeringProduct = product;
            // The path is copied, so the caller may reuse or change its list afterwards.
            _path = new List<int>(path);
        }

        public string Path => PathToString();

        public string Name => _engineeringProduct.Name;

        /// <summary>
        /// Null until assigned, because no constructor sets it.
        /// </summary>
        public List<EngineeringAttributeProxy> EngineeringAttributes { get; set; }

        [JsonIgnore]
        public IList<int> PathList => _path;

        /// <summary>
        /// Example: path [1, 4, 2] becomes "1-&gt;4-&gt;2-&gt;|", and an empty path becomes "|".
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
