using System;
using System.Collections.Generic;

namespace Zallevia.CPX.IniParser {
    /// <summary>
    /// Class for 'Module.ini' %MODULE blocks
    /// </summary>
    public class CPXIniModule
    {
        /// <summary>
        /// The Number of the module
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// The Code of the module
        /// </summary>
        public int Code { get; set; }
        /// <summary>
        /// The Subcode of the module
        /// </summary>
        public int Subcode { get; set; }
        /// <summary>
        /// The Display Text of the module
        /// </summary>
        public CPXIniText Text { get; set; }
        /// <summary>
        /// The Type Text of the module
        /// </summary>
        public CPXIniText Type { get; set; }
        /// <summary>
        /// The Multi-Language text desciption of the module's functionality
        /// </summary>
        public CPXIniText Description { get; set; }
        /// <summary>
        /// The Status Code, see Spec for further information
        /// </summary>
        public int Status { get; set; }
        /// <summary>
        /// The associated SVG of the module
        /// </summary>
        public string SVG { get; set; }
        /// <summary>
        /// The associated Bitmaps of the module
        /// </summary>
        public List<string> Bitmaps { get; set; }
        /// <summary>
        /// Release-Code of the Module
        /// </summary>
        public Version Obsolete { get; set; }
        /// <summary>
        /// The Partnumber of the module
        /// </summary>
        public string PartNumber { get; set; }
        /// <summary>
        /// The Class-ID of the module
        /// </summary>
        public int ClassID { get; set; }
        /// <summary>
        /// The Ordercode of the module
        /// </summary>
        public string OrderCode { get; set; }
        /// <summary>
        /// The ordering description of the module
        /// </summary>
        public string OrderText { get; set; }

        /// <summary>
        /// The channels of the module
        /// </summary>
        public List<CPXIniModuleChannel> Channels { get; set; }
        /// <summary>
        /// The sub-channel block of the module
        /// </summary>
        public List<CPXIniModuleChannelAddress> AdditionalChannelInfo { get; set; }

        /// <summary>
        /// The Number of parameter bytes
        /// </summary>
        public int ParamBytes { get; set; }
        /// <summary>
        /// The default parameters of the module
        /// </summary>
        public byte[] ParamDefaults { get; set; }
        /// <summary>
        /// The moduleparameters of the module, null if not available
        /// </summary>
        public List<CPXIniParamAddress> ParamAddresses { get; set; }
        /// <summary>
        /// The readonly moduleparameters of the module, null if not available
        /// </summary>
        public List<CPXIniParamAddress> ReadOnlyParamAddresses { get; set; }
        /// <summary>
        /// The CPI Systemparameters of the module, null if not available
        /// </summary>
        public List<CPXIniParamAddress> SysParamAddresses { get; set; }
        /// <summary>
        /// Contractor IDs of CPI modules of the types that 
        /// cannot be selected with this terminal, typically their own types.
        /// </summary>
        public List<string> ExcludeFrom { get; set; }
        /// <summary>
        /// The number of bytes used to store module input data
        /// </summary>
        public int MaxInputs { get; set; }
        /// <summary>
        /// The number of bytes used to store module output data
        /// </summary>
        public int MaxOutputs { get; set; }

        /// <summary>
        /// Accesses true when the modules is within a pneumatic module Range
        /// </summary>
        public bool IsPneumaticModule { get { return IsInRange(80, Code, 127); } }
        /// <summary>
        /// Accesses true when the modules is within a pneumatic interface Range
        /// </summary>
        public bool IsPneumaticInterface { get { return IsInRange(64, Code, 79); } }
        /// <summary>
        /// Accesses true when the modules is within a electric module Range
        /// </summary>
        public bool IsElectricModule { get { return !IsInRange(64, Code, 127); } }

        /// <summary>
        /// Accesses true when the modules is within a master module Range
        /// </summary>
        public bool IsMasterModule { get { return IsInRange(202, Code, 245); } }
        /// <summary>
        /// Accesses true when the modules is a CPI module
        /// </summary>
        public bool IsCPIModule { get { return Code == 195; } }
        
        /// <summary>
        /// True only when the module lists more than one channel and is not a CPI module (code
        /// 195). Channels must be set before this is read, or it throws.
        /// </summary>
        public bool HasSelectableChannel
        {
            get
            {
                return Channels.Count > 1 && !IsCPIModule;
            }
        }

        /// <summary>
        /// Code 194 is the code of the CPX_CTEL_2_LK identity in CPXIniModuleConstants.
        /// </summary>
        public bool IsCTELModule { get { return Code == 194; } }

        /// <summary>
        /// This is simply the inverse of IsCPXEModule. Every module whose ClassID lies outside
        /// 40..45 counts as CPX, whatever its Code.
        /// </summary>
        public bool IsCPXModule { get { return !IsCPXEModule; } }

        /// <summary>
        /// The classification is by ClassID, not by Code. Class IDs 40 through 45 inclusive count
        /// as CPX-E.
        /// </summary>
        public bool IsCPXEModule { get { return IsInRange(40,ClassID,45); } }

        /// <summary>
        /// Check if a value is in range
        /// </summary>
        /// <param name="from">Start of the Range (Inclusive)</param>
        /// <param name="value">Value to check</param>
        /// <param name="to">End of the Range (Inclusive)</param>
        /// <returns>true if the value is within the range</returns>
        private bool IsInRange(int from, int value, int to) { return from <= value && value <= to; }

        /// <summary>
        /// Checks if the module has a certain identity
        /// </summary>
        /// <param name="identity">The identity of the module, being a tuple-code</param>
        /// <returns>true if the identities match, false otherwise</returns>
        public bool HasIdentity(Tuple<int, int> identity) 
        {
            // Both Code and Subcode must match. For example, (213, 40) matches CPX_CEC_C1_V3 but
            // not CPX_CEC_M1_V3. A null identity throws.
            return identity.Item1 == this.Code && identity.Item2 == this.Subcode;
        }
    }
}
