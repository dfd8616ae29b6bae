/*
 * Declares one static, read-only EnumEntry property per channel name, plus a Definition property
 * of type EnumDefinition, inside the nested partial class Enumerations.PhysicalGpioChannelId. Each
 * property has only a bodiless getter, so by C# rules its value can be set only by a property
 * initializer or a static constructor of this same class, and callers can read it but never
 * replace it. Until one is assigned, it holds the default value of its type. Members are reached
 * through the nesting path, for example Enumerations.PhysicalGpioChannelId.OUT_TEST1.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    /// <summary>
    ///     Contains enumeration entries.
    /// </summary>
    public static partial class Enumerations {

        /// <summary>
        /// Contains physical gpio channel enumeration entries.
        /// </summary>
        public static partial class PhysicalGpioChannelId {
            /// <summary>
            /// The plain OUT_ names run from here down to OUT_LINK_LED_X10, but that run also holds
            /// OUT_E2E_7SEG_A to OUT_E2E_7SEG_DP and OUT_E2E_LED_1 and OUT_E2E_LED_2. The other
            /// OUT_E2E_ names come much later. So a name's prefix does not tell where it is
            /// declared, and a new entry with a shared prefix does not need to sit next to the
            /// others.
            /// </summary>
            public static EnumEntry OUT_SAFETY_SOUT2 {
                get;
            }

            public static EnumEntry OUT_SAFETY_SOUT3 {
                get;
            }

            public static EnumEntry OUT_SAFE_FM4_D8_3V3 {
                get;
            }

            public static EnumEntry OUT_SYNC_N_DATA {
                get;
            }

            public static EnumEntry OUT_ENC1_U_EN {
                get;
            }

            public static EnumEntry OUT_ENC1_U_SEL {
                get;
            }

            public static EnumEntry OUT_ENC2_U_EN {
                get;
            }

            public static EnumEntry OUT_ENC2_U_SEL {
                get;
            }

            /// <summary>
            /// OUT_COM_RESET and ST_OUT_COM_RESET further down are separate properties, and nothing
            /// here links them. Choosing one in place of the other refers to a different entry.
            /// </summary>
            public static EnumEntry OUT_COM_RESET {
                get;
            }

            public static EnumEntry OUT_TEST1 {
                get;
            }

            public static EnumEntry OUT_E2E_7SEG_A {
                get;
            }

            public static EnumEntry OUT_E2E_7SEG_B {
                get;
            }

            public static EnumEntry OUT_E2E_7SEG_C {
                get;
            }

            public static EnumEntry OUT_E2E_7SEG_D {
                get;
            }

            public static EnumEntry OUT_E2E_7SEG_E {
                get;
            }

            public static EnumEntry OUT_E2E_7SEG_F {
                get;
            }

            public static EnumEntry OUT_E2E_7SEG_G {
                get;
            }

            public static EnumEntry OUT_E2E_7SEG_DP {
                get;
            }

            public static EnumEntry OUT_E2E_LED_1 {
                get;
            }

            public static EnumEntry OUT_E2E_LED_2 {
                get;
            }

            public static EnumEntry OUT_FM4_READY {
                get;
            }

            public static EnumEntry OUT_RESET_FPGA {
                get;
            }

            public static EnumEntry OUT_T8_FUTURE {
                get;
            }

            public static EnumEntry OUT_DISPLAY_PWR {
                get;
            }

            public static EnumEntry OUT_IO_EXP_EN {
                get;
            }

            /// <summary>
            /// OUT_IRQ2_MBOX and OUT_IRQ2_PD are distinct from ST_OUT_IRQ2_MBOX_RTE and
            /// ST_OUT_IRQ2_PD_RTE. The names differ only by prefix and suffix, so check the exact
            /// identifier before use.
            /// </summary>
            public static EnumEntry OUT_IRQ2_MBOX {
                get;
            }

            public static EnumEntry OUT_IRQ2_PD {
                get;
            }

            public static EnumEntry OUT_SYNC0_FPGA {
                get;
            }

            public static EnumEntry OUT_RST_ENC_FPGA {
                get;
            }

            public static EnumEntry OUT_DISPLAY_CS0 {
                get;
            }

            public static EnumEntry OUT_LINK_LED_X2 {
                get;
            }

            public static EnumEntry OUT_LINK_LED_X3 {
                get;
            }

            public static EnumEntry OUT_ENC1_N_TX_EN {
                get;
            }

            public static EnumEntry OUT_LINK_LED_X10 {
                get;
            }

            /// <summary>
            /// The ST_ entries start here and end at ST_OUT_POWER_FAIL3V3. ST_INP_ and ST_OUT_
            /// names are mixed within this run rather than kept in two separate blocks.
            /// </summary>
            public static EnumEntry ST_INP_STO_RET_1 {
                get;
            }

            public static EnumEntry ST_INP_STO_RET_2 {
                get;
            }

            public static EnumEntry ST_INP_PWM_STO_RET_1 {
                get;
            }

            public static EnumEntry ST_INP_PWM_STO_RET_2 {
                get;
            }

            public static EnumEntry ST_INP_PTC_STAT {
                get;
            }

            public static EnumEntry ST_OUT_PWM_ENABLE {
                get;
            }

            /// <summary>
            /// ST_OUT_PNP_ACTIVE, ST_OUT_PFET_CONTROL and ST_OUT_BRAKE have near namesakes in the
            /// E2E group: OUT_E2E_PNP_ACTIVE, OUT_E2E_P_FET_CTRL and OUT_E2E_BRAKE. Each of them is
            /// its own property.
            /// </summary>
            public static EnumEntry ST_OUT_PNP_ACTIVE {
                get;
            }

            public static EnumEntry ST_OUT_PFET_CONTROL {
                get;
            }

            public static EnumEntry ST_OUT_EN_BISS {
                get;
            }

            public static EnumEntry ST_OUT_BRAKE {
                get;
            }

            public static EnumEntry ST_OUT_ETH_RESET {
                get;
            }

            public static EnumEntry ST_INP_DRIVE_ENABLE {
                get;
            }

            public static EnumEntry ST_INP_ERROR_QUIT {
                get;
            }

            public static EnumEntry ST_INP_REF_SWITCH_A {
                get;
            }

            /// <summary>
            /// ST_INP_POS_CAP0 and ST_INP_POS_CAP1 are separate from INP_E2E_POS_CAP0 and
            /// INP_E2E_POS_CAP1 below. The same holds for ST_INP_ETH_IRQ and INP_E2E_ETH_IRQ.
            /// </summary>
            public static EnumEntry ST_INP_POS_CAP0 {
                get;
            }

            public static EnumEntry ST_INP_POS_CAP1 {
                get;
            }

            public static EnumEntry ST_INP_ETH_IRQ {
                get;
            }

            public static EnumEntry ST_INP_EXT_SWITCH_FM4_IN {
                get;
            }

            public static EnumEntry ST_OUT_POS_TRG0 {
                get;
            }

            public static EnumEntry ST_OUT_POS_TRG1 {
                get;
            }

            public static EnumEntry ST_OUT_IRQ2_PD_RTE {
                get;
            }

            public static EnumEntry ST_OUT_IRQ2_MBOX_RTE {
                get;
            }

            public static EnumEntry ST_OUT_BREMS_CHOPPER {
                get;
            }

            public static EnumEntry ST_OUT_LED_STAT_GN {
                get;
            }

            public static EnumEntry ST_OUT_LED_STAT_RED {
                get;
            }

            public static EnumEntry ST_OUT_LED_POW_GN {
                get;
            }

            public static EnumEntry ST_OUT_LED_POW_RED {
                get;
            }

            public static EnumEntry ST_OUT_LED_SAFETY_GN {
                get;
            }

            public static EnumEntry ST_OUT_LED_SAFETY_RED {
                get;
            }

            public static EnumEntry ST_OUT_LED_APP_GN {
                get;
            }

            public static EnumEntry ST_OUT_LED_APP_RED {
                get;
            }

            public static EnumEntry ST_OUT_COM_RESET {
                get;
            }

            public static EnumEntry ST_OUT_POWER_FAIL3V3 {
                get;
            }

            /// <summary>
            /// The four INP_ENC entries form the only run with a bare INP_ prefix outside the
            /// INP_E2E_ group. Each one pairs an index, 1 or 2, with a letter, A or B.
            /// </summary>
            public static EnumEntry INP_ENC1_A {
                get;
            }

            public static EnumEntry INP_ENC1_B {
                get;
            }

            public static EnumEntry INP_ENC2_A {
                get;
            }

            public static EnumEntry INP_ENC2_B {
                get;
            }

            /// <summary>
            /// From here to OUT_E2E_DUMMY, every name starts with OUT_E2E_. These are the remaining
            /// OUT_E2E_ names that are not in the first OUT_ run.
            /// </summary>
            public static EnumEntry OUT_E2E_7SEG_SELECT {
                get;
            }

            public static EnumEntry OUT_E2E_MENU_SELECT {
                get;
            }

            public static EnumEntry OUT_E2E_7SEG_V_YELLOW_SELECT {
                get;
            }

            public static EnumEntry OUT_E2E_PNP_ACTIVE {
                get;
            }

            public static EnumEntry OUT_E2E_IOL_SPI_CS {
                get;
            }

            public static EnumEntry OUT_E2E_DEBUG_CS {
                get;
            }

            public static EnumEntry OUT_E2E_P_FET_CTRL {
                get;
            }

            public static EnumEntry OUT_E2E_BRAKE {
                get;
            }

            public static EnumEntry OUT_E2E_CHOPPER_DEACTIVATE {
                get;
            }

            public static EnumEntry OUT_E2E_ETH_RESET {
                get;
            }

            public static EnumEntry OUT_E2E_DUMMY {
                get;
            }

            /// <summary>
            /// The INP_E2E_ entries close the list, ending at INP_E2E_IO_EXP_IRQ just before
            /// Definition.
            /// </summary>
            public static EnumEntry INP_E2E_POS_CAP0 {
                get;
            }

            public static EnumEntry INP_E2E_POS_CAP1 {
                get;
            }

            public static EnumEntry INP_E2E_SW_DECREASE {
                get;
            }

            public static EnumEntry INP_E2E_SW_SET {
                get;
            }

            public static EnumEntry INP_E2E_SW_INCREASE {
                get;
            }

            public static EnumEntry INP_E2E_PWM_ERROR_A {
                get;
            }

            public static EnumEntry INP_E2E_PWM_ERROR_B {
                get;
            }

            public static EnumEntry INP_E2E_ETH_IRQ {
                get;
            }

            public static EnumEntry INP_E2E_ETH_DETECTION {
                get;
            }

            public static EnumEntry INP_E2E_IO_EXP_IRQ {
                get;
            }

            /// <summary>
            /// Definition is the only member typed EnumDefinition rather than EnumEntry, and it is
            /// declared after every entry property. Like them, it has only a getter, so it can be
            /// assigned only within this class's own static initialization.
            /// </summary>
            public static EnumDefinition Definition {
                get;
            }
        }

    }

}
