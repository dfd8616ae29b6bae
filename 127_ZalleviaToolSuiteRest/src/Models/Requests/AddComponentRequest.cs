namespace Zallevia.ToolSuite.Rest.Models.Requests
{
    /// <summary>
    /// Request body for adding a single component to a project.
    /// </summary>
    public class AddComponentRequest
    {
        /// <summary>
        /// The name that should be given to the component.
        /// </summary>
        public string ComponentName { get; set; }

        /// <summary>
        /// Ordercode of component that should be added to project.
        /// </summary>
        public string OrderCode { get; set; }

        /// <summary>
        /// Partnumber of component that should be added to project.
        /// </summary>
        public string PartNumber { get; set; }
    }
}
