/*
 * Recognizes IO-Link master modules and counts their ports by testing module identity pairs with
 * CPXIniModule.HasIdentity. isIoLinkMaster and numberOfPorts check the same seven identities, so a
 * module counted as a master always gets 4, 2 or 1 ports and any other module gets 0.
 */
using System;
using Zallevia.CPX.IniParser;

namespace Zallevia.DeviceEditorCPX
{
    public static class Constants
    {
        
        /// <summary>
        /// Module Type IO-Master
        /// </summary>
        public static readonly int MODULE_TYPE_MASTER = 0x81B1;

        /// <summary>
        /// Module Type IO-Device
        /// </summary>
        public static readonly int MODULE_TYPE_DEVICE = 0x81B2;

        /// <summary>
        /// Parameter ids of a module's device object; the same ranges as the CODESYS interop
        /// serializer's.
        /// </summary>
        public static readonly long CHANNEL_INDEX = 900;
        public static readonly long PROCESSDATA_IN_MIN_ID = 1000;
        public static readonly long PROCESSDATA_OUT_MIN_ID = 1500;
        public static readonly long IO_MODULE_SIGNATURE = 19000;
        public static readonly long INIT_CI_COMMAND_MIN_ID = 20000;
        public static readonly long INIT_CI_COMMAND_MAX_ID = 20999;


        /// <summary>
        /// These pairs are passed to HasIdentity; the plain and _P variants share the first value
        /// 0xae and differ only in the second.
        /// </summary>
        public static Tuple<int, int> CPX_E_4IOL = new Tuple<int, int>(0xae, 4);
        public static Tuple<int, int> CPX_E_2IOL = new Tuple<int, int>(0xae, 2);
        public static Tuple<int, int> CPX_E_1IOL = new Tuple<int, int>(0xae, 1);

        public static Tuple<int, int> CPX_E_4IOL_P = new Tuple<int, int>(0xae, 0x68);
        public static Tuple<int, int> CPX_E_2IOL_P = new Tuple<int, int>(0xae, 0x66);
        public static Tuple<int, int> CPX_E_1IOL_P = new Tuple<int, int>(0xae, 0x65);

        /// <summary>
        /// numberOfPorts gives this identity 2 ports even though its second value is 1, so the
        /// second value is not a port count.
        /// </summary>
        public static Tuple<int, int> CPX_CTEL_2_LK = new Tuple<int, int>(0xc2, 1);

        public static bool isIoLinkMaster(CPXIniModule m)
        {
            return
                m.HasIdentity(CPX_E_4IOL) ||
                m.HasIdentity(CPX_E_4IOL_P) ||
                m.HasIdentity(CPX_E_2IOL) ||
                m.HasIdentity(CPX_E_2IOL_P) ||
                m.HasIdentity(CPX_E_1IOL) ||
                m.HasIdentity(CPX_E_1IOL_P) ||
                m.HasIdentity(CPX_CTEL_2_LK);
        }

        /// <summary>
        /// Checks the four-port identities first, then two-port, then one-port; no identity is in
        /// two groups, so the order does not change the result.
        /// </summary>
        public static int numberOfPorts(CPXIniModule m)
        {
            if (m.HasIdentity(CPX_E_4IOL) || m.HasIdentity(CPX_E_4IOL_P))
                return 4;

            if (m.HasIdentity(CPX_E_2IOL) || m.HasIdentity(CPX_E_2IOL_P) || m.HasIdentity(CPX_CTEL_2_LK))
                return 2;

            if (m.HasIdentity(CPX_E_1IOL) || m.HasIdentity(CPX_E_1IOL_P))
                return 1;

            return 0;
        }
    }
}
