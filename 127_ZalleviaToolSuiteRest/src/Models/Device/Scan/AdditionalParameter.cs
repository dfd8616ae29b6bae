using Zallevia.CoDeSys.Contract.Scan;

namespace Zallevia.ToolSuite.Rest.Models.Device.Scan
{
    /// <summary>
    /// Class for additional parameters
    /// </summary>
    public class AdditionalParameter
    {
        /// <summary>
        /// Gets or sets the offsetPath of the additional parameter
        /// </summary>
        int Index { get; set; }
        /// <summary>
        /// Gets or sets a parameter id of the additional parameter
        /// </summary>
        long ParameterID { get; set; }
        /// <summary>
        /// Gets or sets the lenth of the datatype of the additional parameter
        /// </summary>
        ushort Len { get; set; }
        /// <summary>
        /// Gets or sets the type id of the datatype of the additional parameter 
        /// </summary>
        ushort Type { get; set; }
        /// <summary>
        /// Gets or sets the value of the additional paramter 
        /// </summary>
        string Value { get; set; }
        /// <summary>
        /// Gets or sets if the parameter is hidden or not in the UI 
        /// </summary>
        bool Hidden { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="additionalParameter"></param>
        public AdditionalParameter(IAdditionalParameter additionalParameter)
        {
            // All members are private, so none of these copied values are visible outside the
            // class, including to JSON serialization by default.
            this.Index = additionalParameter.Index;
            this.ParameterID = additionalParameter.ParameterID;
            this.Len = additionalParameter.Len;
            this.Type = additionalParameter.Type;
            this.Value = additionalParameter.Value;
            this.Hidden = additionalParameter.Hidden;
        }
    }
}
