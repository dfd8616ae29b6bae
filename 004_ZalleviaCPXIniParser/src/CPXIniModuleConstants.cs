using System;

namespace Zallevia.CPX.IniParser
{
    /// <summary>
    /// Well-Known constants for easier access to modules
    /// </summary>
    public static class CPXIniModuleConstants
    {
        /// <summary>
        /// CPX Conventional Master
        /// </summary>
        public static readonly Tuple<int, int> CPX_CEC_C1_V3 = Tuple.Create<int, int>(213, 40);
        /// <summary>
        /// CPX Multiprotocol Master
        /// </summary>
        public static readonly Tuple<int, int> CPX_CEC_M1_V3 = Tuple.Create<int, int>(213, 41);
        /// <summary>
        /// CPX Fast Ethernet Communication Fieldbus Unit
        /// </summary>
        public static readonly Tuple<int, int> CPX_CEC_S1_V3 = Tuple.Create<int, int>(213, 42);

        /// <summary>
        /// CPX-E Cec with Profinet
        /// </summary>
        public static readonly Tuple<int, int> CPX_E_CEC_C1_PN = Tuple.Create<int, int>(222, 100);
        /// <summary>
        /// CPX-E-CEC-M1-PN
        /// </summary>
        public static readonly Tuple<int, int> CPX_E_CEC_M1_PN = Tuple.Create<int, int>(222, 101);
        /// <summary>
        /// CPX-E-CEC-C1-EP
        /// </summary>
        public static readonly Tuple<int, int> CPX_E_CEC_C1_EP = Tuple.Create<int, int>(222, 102);
        /// <summary>
        /// CPX-E-CEC-M1-EP
        /// </summary>
        public static readonly Tuple<int, int> CPX_E_CEC_M1_EP = Tuple.Create<int, int>(222, 103);
        /// <summary>
        /// CPX-E-PB
        /// </summary>
        public static readonly Tuple<int, int> CPX_E_PB = Tuple.Create<int, int>(222, 13);
        /// <summary>
        /// CPX-E-PN-x
        /// </summary>
        public static readonly Tuple<int, int> CPX_E_PN = Tuple.Create<int, int>(222, 34);
        /// <summary>
        /// CPX-E-EP-x
        /// </summary>
        public static readonly Tuple<int, int> CPX_E_EP = Tuple.Create<int, int>(222, 36);
        /// <summary>
        /// CPX-E-EC-x
        /// </summary>
        public static readonly Tuple<int, int> CPX_E_EC = Tuple.Create<int, int>(222, 37);

        /// <summary>
        /// IO-Link (4 Ports)
        /// </summary>
        public static Tuple<int, int> CPX_E_4IOL = Tuple.Create<int, int>(174, 4);
        /// <summary>
        /// IO-Link (2 Ports)
        /// </summary>
        public static Tuple<int, int> CPX_E_2IOL = Tuple.Create<int, int>(174, 2);
        /// <summary>
        /// IO-Link (1 Ports)
        /// </summary>
        public static Tuple<int, int> CPX_E_1IOL = Tuple.Create<int, int>(174, 1);
        /// <summary>
        /// IO-Link (4 Ports, Version with four Plug-in Connectors)
        /// </summary>
        public static Tuple<int, int> CPX_E_4IOL_P = Tuple.Create<int, int>(174, 104);
        /// <summary>
        /// IO-Link (2 Ports, Version with four Plug-in Connectors)
        /// </summary>
        public static Tuple<int, int> CPX_E_2IOL_P = Tuple.Create<int, int>(174, 102);
        /// <summary>
        /// IO-Link (1 Ports, Version with four Plug-in Connectors)
        /// </summary>
        public static Tuple<int, int> CPX_E_1IOL_P = Tuple.Create<int, int>(174, 101);

        /// <summary>
        /// KG Extension Cable for Electric Modules (Under-Bus)
        /// </summary>
        public static Tuple<int, int> CPX_CTEL_2_LK = Tuple.Create<int, int>(194, 1);
    }
}
