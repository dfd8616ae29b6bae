/*
 * Declares the named entries of the PhysicalGpioChannelId set as read-only static EnumEntry
 * properties, alongside the EnumDefinition that groups them. Every property here is get-only with
 * no initializer, so C# lets it be assigned only from a static initializer or the static
 * constructor of this partial class. Those values are therefore in place before any member of the
 * class is first read and cannot be reassigned afterwards. Callers pick a single channel by
 * property name and reach the whole set through Definition; the file itself holds declarations
 * only, with no logic.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class Enumerations
    {
         public static partial class PhysicalGpioChannelId
        {
            /// <summary>
            /// The static constructor (Enumerations.PhysicalGpioChannelIdConstructor.cs) sets each entry once, with its number and the
            /// shared definition.
            /// </summary>
            public static EnumEntry OUT_LED_APP_RED { get; }
            /// <summary>
            /// The entries from here down to OUT_LINK_LED_X10 share the OUT_ prefix; counted
            /// together with OUT_LED_APP_RED above, they make up fifty-two of the eighty-nine
            /// entries declared in this class.
            /// </summary>
            public static EnumEntry OUT_ENC1_A_CLK_SEL { get; }
            public static EnumEntry OUT_ENC1_CLK_FM4_OUT { get; }
            public static EnumEntry OUT_ENC2_A_CLK_SEL { get; }
            public static EnumEntry OUT_ENC2_N_DATA_SEL { get; }
            public static EnumEntry OUT_ENC2_CLK_FM4_OUT { get; }
            public static EnumEntry OUT_SYNC_A_RCV_EN { get; }
            public static EnumEntry OUT_SYNC_A_TXD_EN { get; }
            public static EnumEntry OUT_SYNC_B_RCV_EN { get; }
            public static EnumEntry OUT_SYNC_B_TXD_EN { get; }
            public static EnumEntry OUT_SYNC_N_RCV_EN { get; }
            public static EnumEntry OUT_SYNC_N_TXD_EN { get; }
            public static EnumEntry OUT_SAFE_NBR_EXT_FM4 { get; }
            public static EnumEntry OUT_SAFE_STO_FM4 { get; }
            public static EnumEntry OUT_SAFE_SBC_FM4 { get; }
            public static EnumEntry OUT_SAFE_N24V_MS_FM4 { get; }
            public static EnumEntry OUT_SAFETY_SOUT0 { get; }
            public static EnumEntry OUT_SAFETY_SOUT1 { get; }
            public static EnumEntry OUT_SAFETY_SOUT2 { get; }
            public static EnumEntry OUT_SAFETY_SOUT3 { get; }
            public static EnumEntry OUT_SAFE_FM4_D8_3V3 { get; }
            public static EnumEntry OUT_SYNC_N_DATA { get; }
            public static EnumEntry OUT_ENC1_U_EN { get; }
            public static EnumEntry OUT_ENC1_U_SEL { get; }
            public static EnumEntry OUT_ENC2_U_EN { get; }
            public static EnumEntry OUT_ENC2_U_SEL { get; }
            /// <summary>
            /// OUT_COM_RESET and ST_OUT_COM_RESET further down are separate properties, so code
            /// that looks one up by name never receives the other, and renaming or removing one
            /// leaves the other in place.
            /// </summary>
            public static EnumEntry OUT_COM_RESET { get; }
            public static EnumEntry OUT_TEST1 { get; }
            public static EnumEntry OUT_E2E_7SEG_A { get; }
            public static EnumEntry OUT_E2E_7SEG_B { get; }
            public static EnumEntry OUT_E2E_7SEG_C { get; }
            public static EnumEntry OUT_E2E_7SEG_D { get; }
            public static EnumEntry OUT_E2E_7SEG_E { get; }
            public static EnumEntry OUT_E2E_7SEG_F { get; }
            public static EnumEntry OUT_E2E_7SEG_G { get; }
            public static EnumEntry OUT_E2E_7SEG_DP { get; }
            public static EnumEntry OUT_E2E_LED_1 { get; }
            public static EnumEntry OUT_E2E_LED_2 { get; }
            public static EnumEntry OUT_FM4_READY { get; }
            public static EnumEntry OUT_RESET_FPGA { get; }
            public static EnumEntry OUT_T8_FUTURE { get; }
            public static EnumEntry OUT_DISPLAY_PWR { get; }
            public static EnumEntry OUT_IO_EXP_EN { get; }
            /// <summary>
            /// OUT_IRQ2_MBOX and OUT_IRQ2_PD have near namesakes, ST_OUT_IRQ2_MBOX_RTE and
            /// ST_OUT_IRQ2_PD_RTE, later in the list; they are distinct properties, so a change to
            /// one pair must be checked against the other by hand.
            /// </summary>
            public static EnumEntry OUT_IRQ2_MBOX { get; }
            public static EnumEntry OUT_IRQ2_PD { get; }
            public static EnumEntry OUT_SYNC0_FPGA { get; }
            public static EnumEntry OUT_RST_ENC_FPGA { get; }
            public static EnumEntry OUT_DISPLAY_CS0 { get; }
            public static EnumEntry OUT_LINK_LED_X2 { get; }
            public static EnumEntry OUT_LINK_LED_X3 { get; }
            public static EnumEntry OUT_ENC1_N_TX_EN { get; }
            public static EnumEntry OUT_LINK_LED_X10 { get; }
            /// <summary>
            /// The thirty-three entries from here through ST_OUT_POWER_FAIL3V3 carry an ST_ prefix
            /// followed by INP_ or OUT_; this prefix is part of each name, so ST_OUT_LED_APP_RED
            /// below and OUT_LED_APP_RED at the top are two independent properties.
            /// </summary>
            public static EnumEntry ST_INP_STO_RET_1 { get; }
            public static EnumEntry ST_INP_STO_RET_2 { get; }
            public static EnumEntry ST_INP_PWM_STO_RET_1 { get; }
            public static EnumEntry ST_INP_PWM_STO_RET_2 { get; }
            public static EnumEntry ST_INP_PTC_STAT { get; }
            public static EnumEntry ST_OUT_PWM_ENABLE { get; }
            public static EnumEntry ST_OUT_PNP_ACTIVE { get; }
            public static EnumEntry ST_OUT_PFET_CONTROL { get; }
            public static EnumEntry ST_OUT_EN_BISS { get; }
            public static EnumEntry ST_OUT_BRAKE { get; }
            public static EnumEntry ST_OUT_ETH_RESET { get; }
            public static EnumEntry ST_INP_DRIVE_ENABLE { get; }
            public static EnumEntry ST_INP_ERROR_QUIT { get; }
            public static EnumEntry ST_INP_REF_SWITCH_A { get; }
            public static EnumEntry ST_INP_POS_CAP0 { get; }
            public static EnumEntry ST_INP_POS_CAP1 { get; }
            public static EnumEntry ST_INP_ETH_IRQ { get; }
            public static EnumEntry ST_INP_EXT_SWITCH_FM4_IN { get; }
            public static EnumEntry ST_OUT_POS_TRG0 { get; }
            public static EnumEntry ST_OUT_POS_TRG1 { get; }
            public static EnumEntry ST_OUT_IRQ2_PD_RTE { get; }
            public static EnumEntry ST_OUT_IRQ2_MBOX_RTE { get; }
            public static EnumEntry ST_OUT_BREMS_CHOPPER { get; }
            public static EnumEntry ST_OUT_LED_STAT_GN { get; }
            public static EnumEntry ST_OUT_LED_STAT_RED { get; }
            public static EnumEntry ST_OUT_LED_POW_GN { get; }
            public static EnumEntry ST_OUT_LED_POW_RED { get; }
            public static EnumEntry ST_OUT_LED_SAFETY_GN { get; }
            public static EnumEntry ST_OUT_LED_SAFETY_RED { get; }
            public static EnumEntry ST_OUT_LED_APP_GN { get; }
            public static EnumEntry ST_OUT_LED_APP_RED { get; }
            public static EnumEntry ST_OUT_COM_RESET { get; }
            public static EnumEntry ST_OUT_POWER_FAIL3V3 { get; }
            /// <summary>
            /// The final four entries use the bare INP_ prefix, making fifty-two OUT_, thirty-three
            /// ST_ and four INP_ entries in all. A new entry added here also needs an assignment in
            /// the static constructor, because a get-only auto-property that is never assigned
            /// keeps its type's default value.
            /// </summary>
            public static EnumEntry INP_ENC1_A { get; }
            public static EnumEntry INP_ENC1_B { get; }
            public static EnumEntry INP_ENC2_A { get; }
            public static EnumEntry INP_ENC2_B { get; }


            /// <summary>
            /// The definition of all entries, set by the static constructor.
            /// </summary>
            public static EnumDefinition Definition { get; }
        }
    }
}
