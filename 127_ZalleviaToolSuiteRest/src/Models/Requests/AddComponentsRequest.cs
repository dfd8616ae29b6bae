namespace Zallevia.ToolSuite.Rest.Models.Requests
{
    /// <summary>
    /// Same as AddComponentRequest, plus the number of components to add.
    /// </summary>
    public class AddComponentsRequest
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

        /// <summary>
        /// Number of components that should be added to project.
        /// </summary>
        public int Count { get; set; }
    }
}
