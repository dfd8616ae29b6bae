namespace Zallevia.ToolSuite.Rest.Models.Device
{
    /// <summary>
    /// An engineering component is the master connector or a schedule engineer connector
    /// </summary>
    public class EngineeringComponent
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public EngineeringComponent()
        {
            
        }
    }
}
