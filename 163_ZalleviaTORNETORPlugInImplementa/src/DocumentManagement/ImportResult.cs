namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    /// <summary>
    /// This class should help to find devices that match the file container. 
    /// </summary>
    public class ImportResult
    {
        /// <summary>
        /// Gets or sets the controller.
        /// </summary>
        /// <value>
        /// The controller.
        /// </value>
        public string Controller { get; set; }
        
        /// <summary>
        /// Gets or sets the motor.
        /// </summary>
        /// <value>
        /// The motor.
        /// </value>
        public string Motor { get; set; }
        
        /// <summary>
        /// Gets or sets the axis.
        /// </summary>
        /// <value>
        /// The axis.
        /// </value>
        public string Axis { get; set; }
        
        /// <summary>
        /// Gets or sets the system of measurements.
        /// </summary>
        /// <value>
        /// The system of measurements.
        /// </value>
        public string SystemOfMeasurements { get; set; }

        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        /// <value>
        /// The comment.
        /// </value>
        public string Comment { get; set; }

        /// <summary>
        /// Holds the parameter file this result describes. Like the string properties, it stays
        /// null until a caller assigns it.
        /// </summary>
        public ZalleviaParameterFile Document { get; set; }
    }
}
