using System;
using System.Collections.Generic;

namespace Zallevia.CPX.IniParser {
    /// <summary>
    /// Class for 'Cpmodule.ini' %MODULE blocks
    /// </summary>
    public class CPXIniCPModule {
        /// <summary>
        /// The ID of the CP module
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// The text of the CP module
        /// </summary>
        public CPXIniText Text { get; set; }
        /// <summary>
        /// The moduleparameters of the CP module, null if not available
        /// </summary>
        public CPXIniModuleChannel Channel { get; set; }
        /// <summary>
        /// The parameter blocks of the CP module
        /// </summary>
        public List<CPXIniParamAddress> ParamAddresses { get; set; }
        /// <summary>
        /// Release-Code of the Module
        /// </summary>
        public Version Obsolete { get; set; }

        /// <summary>
        /// Retrieves the first text entry as a string
        /// </summary>
        /// <returns>That string!</returns>
        public override string ToString()
        {
            // This throws if Text is null. Nothing in this class ensures that it is set.
            return Text.ToString();
        }
    }
}
