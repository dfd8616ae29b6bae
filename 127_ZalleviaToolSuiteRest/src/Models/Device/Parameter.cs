namespace Zallevia.ToolSuite.Rest.Models.Device
{
    /// <summary>
    /// Class for component connector parameters
    /// </summary>
    public class Parameter
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public Parameter(string name, object value)
        {
            // Value stays untyped, so serializers emit whatever runtime type it holds.
            this.Name = name;
            this.Value = value;
        }
        
        /// <summary>
        /// Gets or sets the name of the parmaeter (e.g. SourcePort, Motion Profil)
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the value of the parameter
        /// </summary>
        public object Value { get; set; }
    }
}
