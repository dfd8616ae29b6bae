using Zallevia.ComponentData;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ToolSuite.Rest.Models.Device
{
    /// <summary>
    /// Class for component connector parameters
    /// </summary>
    public class ParameterSet
    {
        /// <summary>
        /// Gets or sets a list of parameters
        /// </summary>
        public List<Parameter> ComponentConnectorParameter { get; set; }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parameterSet"></param>
        public ParameterSet(ComponentData.ParameterSet parameterSet)
        {
            // Each value is read as object. A null source parameter set throws here.
            this.ComponentConnectorParameter = parameterSet.Parameters.Select(p => new Parameter(p.Name, p.GetValue<object>())).ToList();
        }
    }
}
