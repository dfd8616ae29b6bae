/*
 * Pairs an option name with a value of any type.
 */
using System;

namespace Zallevia.ToolSuite.Rest.Models.Options
{
    public class RestToolOptions
    {
        
        public string Name { get; set; }
        
        /// <summary>
        /// Readers must cast this back to its type.
        /// </summary>
        public Object value { get; set; }
    }
}
