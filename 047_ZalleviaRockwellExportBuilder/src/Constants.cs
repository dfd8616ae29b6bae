/*
 * Holds shared export settings and template data for building the L5X. Fixed strings and enums
 * supply attribute text. The status member tables, default byte-array elements, comment elements
 * and global bit comments are kept in private collections and handed out only as fresh copies
 * through properties, so callers can add or remove entries without changing the templates.
 * MODULE_NAME is the only settable member, and it is shared by every caller in the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Rockwell.Export.Builder
{
    public static class Constants
    {
        /// <summary>
        /// Same text as DataElementFormat.Decorated.ToString().
        /// </summary>
        public const string DECORATED = "Decorated";
        /// <summary>
        /// nameof yields the constant's own name, so the value is "L5K", matching
        /// DataElementFormat.L5K.ToString().
        /// </summary>
        public const string L5K = nameof(L5K);
        public const int BUFFER_SIZE_LIMIT = 400;

        public const int LARGE_FORWARD_OPEN_MESSAGE_LIMIT = 3994;

        #region message String fields
        /// <summary>
        /// Process-wide setting: a value set here is seen by every later read, and it stays
        /// "ap_i_ep" until changed.
        /// </summary>
        public static string MODULE_NAME
        {
            get { return _moduleName; }
            set { _moduleName = value; }
        }
        public static readonly string MAX_LENGTH_MESSAGE = "Input/Output channel packet does not match max byte length";
        #endregion

        #region UDT Fields
        public static readonly string TARGET_NAME = "ZZZZZZZZZZdt_";
        private static string _moduleName = "ap_i_ep";
        /// <summary>
        /// Each tuple is (member name, data type name, radix name); the radix names match the
        /// DataElementRadix names. This table has six module status members.
        /// </summary>
        private static readonly List<Tuple<string, string, string>> _moduleStatusMembers = new List<Tuple<string, string, string>>()
        {
            new Tuple<string, string, string>("module_no", "SINT", "Decimal"),
            new Tuple<string, string, string>("submodule_no", "SINT", "Decimal"),
            new Tuple<string, string, string>("channel", "SINT", "Decimal"),
            new Tuple<string, string, string>("present_state", "SINT", "Hex"),
            new Tuple<string, string, string>("diagnosis_state", "DINT", "Hex"),
            new Tuple<string, string, string>("diagnosis_code", "DINT", "Hex"),
        };

        /// <summary>
        /// Four assembly status members, in the same (name, type, radix) layout.
        /// </summary>
        private static readonly List<Tuple<string, string, string>> _assemblyStatusMembers = new List<Tuple<string, string, string>>()
        {
            new Tuple<string, string, string>("global_status", "DINT", "Hex"),
            new Tuple<string, string, string>("count_active_diagnosis", "INT", "Decimal"),
            new Tuple<string, string, string>("module_with_latest_diagnosis", "INT", "Decimal"),
            new Tuple<string, string, string>("latest_diagnosis_code", "DINT", "Hex"),
        };

        /// <summary>
        /// ToList returns a new list on each read, so adding or removing entries leaves the
        /// template intact; the tuples themselves are immutable.
        /// </summary>
        public static List<Tuple<string, string, string>> ModuleStatusMembers => _moduleStatusMembers.ToList();
        public static List<Tuple<string, string, string>> AssemblyStatusMembers => _assemblyStatusMembers.ToList();
        #endregion

        /// <summary>
        /// None is 0, so a default-initialized value of this type reads as None.
        /// </summary>
        public enum UseDiagStatus
        {
            None = 0,
            STATUS_ASM_GLOBAL_AND_MODULE_DIAG = 1,
            STATUS_ASM_GLOBAL_DIAG = 2,
        }

        // The enums below are written into the L5X text by their names (ToString), the
        // communication methods by their numbers.

        public enum DataElementFormat
        {
            Decorated,
            L5K,
        }

        public enum DataElementRadix
        {
            Decimal,
            Hex,
        }

        public enum DataElementClass
        {
            User,
        }

        public enum DataElementFamily
        {
            NoFamily,
        }

        public enum ParameterDataType
        {
            NullType,
            BIT,
            BOOL,
            SINT,
        }

        public enum DiagnosisCommentTypes
        {
            GLOBAL_STATUS,
            MODULE,
            DIAGNOSIS_STATE,
        }

        /// <summary>
        /// Communication methods of the module's connections, by input/output size and diagnosis
        /// assembly. Their numbers are chosen because no file names them.
        /// </summary>
        public enum CommMethods
        {
            /// <summary>
            /// Only the first member is given a value, and each later one counts up by one. So
            /// COMM_METHOD_INPUT_OUTPUT_1BYTE is 2, and the last member is 13.
            /// </summary>
            COMM_METHOD_INPUT_1BYTE_OUTPUT_1BYTE = 1,
            COMM_METHOD_INPUT_OUTPUT_1BYTE,
            COMM_METHOD_INPUT_OUTPUT_2BYTE,
            COMM_METHOD_INPUT_OUTPUT_4BYTE,
            COMM_METHOD_INPUT_1BYTE_MULTICAST_1BYTE_ASSEMBLY,
            COMM_METHOD_INPUT_2BYTE_MULTICAST_2BYTE_ASSEMBLY,
            COMM_METHOD_INPUT_4BYTE_MULTICAST_4BYTE_ASSEMBLY,
            COMM_METHOD_INPUT_OUTPUT_1BYTE_MULTICAST_1BYTE_ASSEMBLY_GlOBAL_AND_MODULE_DIAG,
            COMM_METHOD_INPUT_OUTPUT_2BYTE_MULTICAST_2BYTE_ASSEMBLY_GlOBAL_AND_MODULE_DIAG,
            COMM_METHOD_INPUT_OUTPUT_4BYTE_MULTICAST_4BYTE_ASSEMBLY_GlOBAL_AND_MODULE_DIAG,
            COMM_METHOD_INPUT_1BYTE_MULTICAST_1BYTE_ASSEMBLY_GlOBAL_AND_MODULE_DIAG,
            COMM_METHOD_INPUT_2BYTE_MULTICAST_2BYTE_ASSEMBLY_GlOBAL_AND_MODULE_DIAG,
            COMM_METHOD_INPUT_4BYTE_MULTICAST_4BYTE_ASSEMBLY_GlOBAL_AND_MODULE_DIAG,
        }


        // Csharp contract record does not support variables, so we write the values directly
        private static readonly List<ArrayMemberElementExportData> _defaultByteArrayElements = new List<ArrayMemberElementExportData>()
        {
            new ArrayMemberElementExportData() { IndexAttr= "[0]", ValueAttr="16#01" },
            new ArrayMemberElementExportData() { IndexAttr= "[1]", ValueAttr=String.Empty },
            new ArrayMemberElementExportData() { IndexAttr= "[2]", ValueAttr="16#02" },
            new ArrayMemberElementExportData() { IndexAttr= "[3]", ValueAttr="16#00" },
            new ArrayMemberElementExportData() { IndexAttr= "[4]", ValueAttr="16#01" },
            new ArrayMemberElementExportData() { IndexAttr= "[5]", ValueAttr="16#07" },
        };

        /// <summary>
        /// Copies the list but not its elements. The six ArrayMemberElementExportData objects are
        /// shared, so setting IndexAttr or ValueAttr on a returned item changes it for every later
        /// caller too.
        /// </summary>
        public static List<ArrayMemberElementExportData>  DefaultByteArrayElements => _defaultByteArrayElements.ToList();

        #region Comments String fields

        /// <summary>
        /// Nine entries: one comment each for .DATA[0] through .DATA[5], plus three dotted operands
        /// under .DATA[5].
        /// </summary>
        private static readonly List<CommentsExportData> _defaultCommentElements = new List<CommentsExportData>()
        {
            new CommentsExportData(){ OperandAttr=".DATA[0]", Content="Configuration Assembly Version" },
            new CommentsExportData(){ OperandAttr=".DATA[1]", Content="Module Count" },
            new CommentsExportData(){ OperandAttr=".DATA[2]", Content="System Parameter Length LB" },
            new CommentsExportData(){ OperandAttr=".DATA[3]", Content="System Parameter Length HB" },
            new CommentsExportData(){ OperandAttr=".DATA[4]", Content="System Parameter Version" },
            new CommentsExportData(){ OperandAttr=".DATA[5]", Content="System Parameter" },
            new CommentsExportData(){ OperandAttr=".DATA[5].0", Content="Webserver enable" },
            new CommentsExportData(){ OperandAttr=".DATA[5].1", Content="Webserver write access allowed" },
            new CommentsExportData(){ OperandAttr=".DATA[5].2", Content="SNMP enable" },
        };
       
        /// <summary>
        /// As with DefaultByteArrayElements, the list is new but the CommentsExportData objects are
        /// shared, so changing Content or OperandAttr on a returned item alters the template.
        /// </summary>
        public static List<CommentsExportData> DefaultCommentElements => _defaultCommentElements.ToList();



        /// <summary>
        /// Keys run 0 to 13 and 16 to 18. Keys 14 and 15 have no entry, so the indexer throws
        /// KeyNotFoundException for them, and TryGetValue or ContainsKey is needed.
        /// </summary>
        private static readonly Dictionary<int, string> _globalBitsComments = new Dictionary<int, string>()
        {
            { 0, "Configuration Assembly Data Write In Progress" },
            { 1, "Current" },
            { 2, "Voltage" },
            { 3, "Temperature" },
            { 4, "Pressure" },
            { 5, "Movement" },
            { 6, "Configuration / Parameter" },
            { 7, "Monitoring" },
            { 8, "Communication" },
            { 9, "Safety" },
            { 10, "Internal Hardware" },
            { 11, "Software" },
            { 12, "Maintenance" },
            { 13, "Misc" },
            { 16, "External Device" },
            { 17, "Security" },
            { 18, "Encoder" },
        };


        /// <summary>
        /// ToDictionary builds a new dictionary on every read, so callers may edit it freely; the
        /// strings in it are immutable.
        /// </summary>
        public static Dictionary<int, string> GlobalBitsComments => _globalBitsComments.ToDictionary(x => x.Key, x => x.Value);

        #endregion
    }
}
