/*
 * Holds the attributes of one error as settable auto-properties with no logic, defaults or
 * validation, so whatever fills an instance decides every value.
 */
using System.Windows.Forms;

namespace ErrorhandlerExcelInformation
{
    //A single error object is defined through its attibutes in the error_excel
    public class ErrorObject
    {
        //more precisely stated: parameterizable
        public bool Configurable { get; set; }
        /// <summary>
        /// Unset ints stay 0, unset strings stay null and unset bools stay false, so an unset value
        /// cannot be told apart from a real zero or false.
        /// </summary>
        public int ErrorNumber { get; set; }
        public string ErrorName { get; set; }
        public string ErrorDescription { get; set; }
        public bool AdjustabilityTornetor { get; set; }
        /// <summary>
        /// Dependency and version values are kept as raw strings; nothing here parses or compares
        /// them.
        /// </summary>
        public string FieldbusDependecy { get; set; }
        public string MinCmmoVersion { get; set; }
        public string MinEmcaVersion { get; set; }
        public string ErrorReaction { get; set; }
        public int ErrorReactionSum { get; set; }
        /// <summary>
        /// This initialization value is an int, unlike the bool Initialization properties below.
        /// </summary>
        public int InitializationErrorReaction { get; set; }
        public bool AdjustabilityErrorReaction { get; set; }
        public bool InitializationErrorWarning { get; set; }
        public bool AdjustabilityErrorWarning { get; set; }
        public bool InitializationIgnore { get; set; }
        public bool AdjustabilityIgnore { get; set; }
        public bool InitializationDiagnosisSave { get; set; }
        public bool AdjustabilityDiagnosisSave { get; set; }
        public bool AcknowledgeErrorNecessaryBeforeSave { get; set; }
        public bool Acknowlegeable { get; set; }        
    }
}
