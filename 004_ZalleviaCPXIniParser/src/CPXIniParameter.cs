using System.Collections.Generic;

namespace Zallevia.CPX.IniParser {
    /// <summary>
    /// Class for 'Parameter.ini', 'ParamS.ini', 'ParamT.ini' and 'ParamC.ini' %PARAM blocks
    /// </summary>
    public class CPXIniParameter {
        /// <summary>
        /// The ID of the parameter
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// The Name text for the parameter
        /// </summary>
        public CPXIniText Text { get; set; }
        /// <summary>
        /// The parameter format
        /// </summary>
        public CPXIniParamFormat Format { get; set; }
        /// <summary>
        /// Parameter restriction type
        /// </summary>
        public CPXIniParamRangeType RangeType { get; set; }
        /// <summary>
        /// The addresses of the sub-parameters
        /// </summary>
        public List<CPXIniParamAddress> SubParameterAddresses { get; set; }
        /// <summary>
        /// The default value
        /// </summary>
        public long Default { get; set; }
        /// <summary>
        /// The minimum value
        /// </summary>
        public long RangeMin { get; set; }
        /// <summary>
        /// The maximum value
        /// </summary>
        public long RangeMax { get; set; }
        /// <summary>
        /// Id of the text block associated with this parameter
        /// </summary>
        public int TextNumber { get; set; }
        /// <summary>
        /// <seealso cref="CPXIniUnitAddress"/>
        /// </summary>
        public CPXIniUnitAddress UnitAddress { get; set; }
    }
}
