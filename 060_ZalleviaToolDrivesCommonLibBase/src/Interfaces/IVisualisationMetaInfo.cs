namespace Zallevia.Tool.Drives.CommonLibBase.Interfaces
{
    /// <summary>
    /// Display settings of a trace channel in the trace plot, stored as its VisualisationInfo meta
    /// info.
    /// </summary>
    public interface IVisualisationMetaInfo: ITraceChannelMetaInfo
    {
        /// <summary>
        /// Rgb-representation of the color. Example: 1110000011 == blue
        /// |00000000XXXXXXXXXXXXXXXXXXXXXXXX|
        ///      |Red||Green||| |Blue| 
        /// </summary>
        int ColorRGB { get; set; }
        /// <summary>
        /// Indication whether the graph should be visualized in the trace plot or not 
        /// </summary>
        bool IsVisible { get; set; }
        /// <summary>
        /// Indication whether the graph is the primary axis in the trace plot or not
        /// </summary>
        bool IsPrimaryAxis { get; set; }
        /// <summary>
        /// Indication whether the graph is the x Axis in the trace plot or not
        /// </summary>
        bool IsXAxis { get; set; }
        /// <summary>
        /// Indication whether the graph is combined with any other graph in the trace plot
        /// </summary>
        bool IsCombined { get; set; }

        /// <summary>
        /// The Id of the Axis coupling group 
        /// </summary>
        bool AxisGroupId { get; set; }
        
    }
}
