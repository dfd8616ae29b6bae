using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class Enumerations
    {
         public static partial class PhysicalGpioChannelId
        {
            /// <summary>
            /// Every property here is expression-bodied, so each read builds a new EnumEntry. Two
            /// reads of the same property are separate objects, so compare entries by name and
            /// number, not by reference.
            /// </summary>
            public static EnumEntry OUT_LED_APP_RED => new EnumEntry("OUT_LED_APP_RED", 0);
            public static EnumEntry OUT_ENC1_A_CLK_SEL => new EnumEntry("OUT_ENC1_A_CLK_SEL", 1);
            public static EnumEntry OUT_ENC1_CLK_FM4_OUT => new EnumEntry("OUT_ENC1_CLK_FM4_OUT", 2);
            public static EnumEntry OUT_ENC2_A_CLK_SEL => new EnumEntry("OUT_ENC2_A_CLK_SEL", 3);
            public static EnumEntry OUT_ENC2_N_DATA_SEL => new EnumEntry("OUT_ENC2_N_DATA_SEL", 4);
            public static EnumEntry OUT_ENC2_CLK_FM4_OUT => new EnumEntry("OUT_ENC2_CLK_FM4_OUT", 5);
            public static EnumEntry OUT_SYNC_A_RCV_EN => new EnumEntry("OUT_SYNC_A_RCV_EN", 6);
            public static EnumEntry OUT_SYNC_A_TXD_EN => new EnumEntry("OUT_SYNC_A_TXD_EN", 7);
            public static EnumEntry OUT_SYNC_B_RCV_EN => new EnumEntry("OUT_SYNC_B_RCV_EN", 8);
            public static EnumEntry OUT_SYNC_B_TXD_EN => new EnumEntry("OUT_SYNC_B_TXD_EN", 9);
            public static EnumEntry OUT_SYNC_N_RCV_EN => new EnumEntry("OUT_SYNC_N_RCV_EN", 10);
            public static EnumEntry OUT_SYNC_N_TXD_EN => new EnumEntry("OUT_SYNC_N_TXD_EN", 11);
            public static EnumEntry OUT_SAFE_NBR_EXT_FM4 => new EnumEntry("OUT_SAFE_NBR_EXT_FM4", 12);
            public static EnumEntry OUT_SAFE_STO_FM4 => new EnumEntry("OUT_SAFE_STO_FM4", 13);
            public static EnumEntry OUT_SAFE_SBC_FM4 => new EnumEntry("OUT_SAFE_SBC_FM4", 14);
            public static EnumEntry OUT_SAFE_N24V_MS_FM4 => new EnumEntry("OUT_SAFE_N24V_MS_FM4", 15);
            public static EnumEntry OUT_SAFETY_SOUT0 => new EnumEntry("OUT_SAFETY_SOUT0", 16);
            public static EnumEntry OUT_SAFETY_SOUT1 => new EnumEntry("OUT_SAFETY_SOUT1", 17);
            public static EnumEntry OUT_SAFETY_SOUT2 => new EnumEntry("OUT_SAFETY_SOUT2", 18);
            public static EnumEntry OUT_SAFETY_SOUT3 => new EnumEntry("OUT_SAFETY_SOUT3", 19);
            public static EnumEntry OUT_SAFE_FM4_D8_3V3 => new EnumEntry("OUT_SAFE_FM4_D8_3V3", 20);
            public static EnumEntry OUT_SYNC_N_DATA => new EnumEntry("OUT_SYNC_N_DATA", 21);
            public static EnumEntry OUT_ENC1_U_EN => new EnumEntry("OUT_ENC1_U_EN", 22);
            public static EnumEntry OUT_ENC1_U_SEL => new EnumEntry("OUT_ENC1_U_SEL", 23);
            public static EnumEntry OUT_ENC2_U_EN => new EnumEntry("OUT_ENC2_U_EN", 24);
            public static EnumEntry OUT_ENC2_U_SEL => new EnumEntry("OUT_ENC2_U_SEL", 25);
            public static EnumEntry OUT_COM_RESET => new EnumEntry("OUT_COM_RESET", 26);
            public static EnumEntry OUT_TEST1 => new EnumEntry("OUT_TEST1", 27);
            public static EnumEntry OUT_E2E_7SEG_A => new EnumEntry("OUT_E2E_7SEG_A", 28);
            public static EnumEntry OUT_E2E_7SEG_B => new EnumEntry("OUT_E2E_7SEG_B", 29);
            public static EnumEntry OUT_E2E_7SEG_C => new EnumEntry("OUT_E2E_7SEG_C", 30);
            public static EnumEntry OUT_E2E_7SEG_D => new EnumEntry("OUT_E2E_7SEG_D", 31);
            public static EnumEntry OUT_E2E_7SEG_E => new EnumEntry("OUT_E2E_7SEG_E", 32);
            public static EnumEntry OUT_E2E_7SEG_F => new EnumEntry("OUT_E2E_7SEG_F", 33);
            public static EnumEntry OUT_E2E_7SEG_G => new EnumEntry("OUT_E2E_7SEG_G", 34);
            public static EnumEntry OUT_E2E_7SEG_DP => new EnumEntry("OUT_E2E_7SEG_DP", 35);
            public static EnumEntry OUT_E2E_LED_1 => new EnumEntry("OUT_E2E_LED_1", 36);
            public static EnumEntry OUT_E2E_LED_2 => new EnumEntry("OUT_E2E_LED_2", 37);
            public static EnumEntry OUT_FM4_READY => new EnumEntry("OUT_FM4_READY", 38);
            public static EnumEntry OUT_RESET_FPGA => new EnumEntry("OUT_RESET_FPGA", 39);
            /// <summary>
            /// The STO return inputs come in pairs, 52/53 here and 54/55 below. A change to one
            /// member of a pair usually goes with the other.
            /// </summary>
            public static EnumEntry OUT_T8_FUTURE => new EnumEntry("OUT_T8_FUTURE", 40);
            public static EnumEntry OUT_DISPLAY_PWR => new EnumEntry("OUT_DISPLAY_PWR", 41);
            public static EnumEntry OUT_IO_EXP_EN => new EnumEntry("OUT_IO_EXP_EN", 42);
            public static EnumEntry OUT_IRQ2_MBOX => new EnumEntry("OUT_IRQ2_MBOX", 43);
            public static EnumEntry OUT_IRQ2_PD => new EnumEntry("OUT_IRQ2_PD", 44);
            public static EnumEntry OUT_SYNC0_FPGA => new EnumEntry("OUT_SYNC0_FPGA", 45);
            public static EnumEntry OUT_RST_ENC_FPGA => new EnumEntry("OUT_RST_ENC_FPGA", 46);
            public static EnumEntry OUT_DISPLAY_CS0 => new EnumEntry("OUT_DISPLAY_CS0", 47);
            public static EnumEntry OUT_LINK_LED_X2 => new EnumEntry("OUT_LINK_LED_X2", 48);
            public static EnumEntry OUT_LINK_LED_X3 => new EnumEntry("OUT_LINK_LED_X3", 49);
            public static EnumEntry OUT_ENC1_N_TX_EN => new EnumEntry("OUT_ENC1_N_TX_EN", 50);
            public static EnumEntry OUT_LINK_LED_X10 => new EnumEntry("OUT_LINK_LED_X10", 51);
            /// <summary>
            /// Entries from 52 on carry the ST_ prefix, while those below 52 carry OUT_. Several
            /// signals exist under both prefixes with different numbers, such as OUT_COM_RESET (26)
            /// and ST_OUT_COM_RESET (84).
            /// </summary>
            public static EnumEntry ST_INP_STO_RET_1 => new EnumEntry("ST_INP_STO_RET_1", 52);
            public static EnumEntry ST_INP_STO_RET_2 => new EnumEntry("ST_INP_STO_RET_2", 53);
            public static EnumEntry ST_INP_PWM_STO_RET_1 => new EnumEntry("ST_INP_PWM_STO_RET_1", 54);
            public static EnumEntry ST_INP_PWM_STO_RET_2 => new EnumEntry("ST_INP_PWM_STO_RET_2", 55);
            /// <summary>
            /// No entry carries the number 56; the numbers go from 55 straight to 57. A channel
            /// number of 56 therefore has no entry in this list or in Definition.
            /// </summary>
            public static EnumEntry ST_INP_PTC_STAT => new EnumEntry("ST_INP_PTC_STAT", 57);
            public static EnumEntry ST_OUT_PWM_ENABLE => new EnumEntry("ST_OUT_PWM_ENABLE", 58);
            public static EnumEntry ST_OUT_PNP_ACTIVE => new EnumEntry("ST_OUT_PNP_ACTIVE", 59);
            public static EnumEntry ST_OUT_PFET_CONTROL => new EnumEntry("ST_OUT_PFET_CONTROL", 60);
            public static EnumEntry ST_OUT_EN_BISS => new EnumEntry("ST_OUT_EN_BISS", 61);
            public static EnumEntry ST_OUT_BRAKE => new EnumEntry("ST_OUT_BRAKE", 62);
            public static EnumEntry ST_OUT_ETH_RESET => new EnumEntry("ST_OUT_ETH_RESET", 63);
            public static EnumEntry ST_INP_DRIVE_ENABLE => new EnumEntry("ST_INP_DRIVE_ENABLE", 64);
            public static EnumEntry ST_INP_ERROR_QUIT => new EnumEntry("ST_INP_ERROR_QUIT", 65);
            public static EnumEntry ST_INP_REF_SWITCH_A => new EnumEntry("ST_INP_REF_SWITCH_A", 66);
            public static EnumEntry ST_INP_POS_CAP0 => new EnumEntry("ST_INP_POS_CAP0", 67);
            public static EnumEntry ST_INP_POS_CAP1 => new EnumEntry("ST_INP_POS_CAP1", 68);
            public static EnumEntry ST_INP_ETH_IRQ => new EnumEntry("ST_INP_ETH_IRQ", 69);
            public static EnumEntry ST_INP_EXT_SWITCH_FM4_IN => new EnumEntry("ST_INP_EXT_SWITCH_FM4_IN", 70);
            public static EnumEntry ST_OUT_POS_TRG0 => new EnumEntry("ST_OUT_POS_TRG0", 71);
            public static EnumEntry ST_OUT_POS_TRG1 => new EnumEntry("ST_OUT_POS_TRG1", 72);
            /// <summary>
            /// The property name ends in _RTE, but the stored name does not. Code that matches by
            /// the stored string must use "ST_OUT_IRQ2_PD", not the property name.
            /// </summary>
            public static EnumEntry ST_OUT_IRQ2_PD_RTE => new EnumEntry("ST_OUT_IRQ2_PD", 73);
            /// <summary>
            /// The same rule as the entry above: the property name ends in _RTE, the stored name is
            /// "ST_OUT_IRQ2_MBOX", and it stays distinct from OUT_IRQ2_MBOX (43).
            /// </summary>
            public static EnumEntry ST_OUT_IRQ2_MBOX_RTE => new EnumEntry("ST_OUT_IRQ2_MBOX", 74);
            public static EnumEntry ST_OUT_BREMS_CHOPPER => new EnumEntry("ST_OUT_BREMS_CHOPPER", 75);
            public static EnumEntry ST_OUT_LED_STAT_GN => new EnumEntry("ST_OUT_LED_STAT_GN", 76);
            public static EnumEntry ST_OUT_LED_STAT_RED => new EnumEntry("ST_OUT_LED_STAT_RED", 77);
            public static EnumEntry ST_OUT_LED_POW_GN => new EnumEntry("ST_OUT_LED_POW_GN", 78);
            public static EnumEntry ST_OUT_LED_POW_RED => new EnumEntry("ST_OUT_LED_POW_RED", 79);
            public static EnumEntry ST_OUT_LED_SAFETY_GN => new EnumEntry("ST_OUT_LED_SAFETY_GN", 80);
            public static EnumEntry ST_OUT_LED_SAFETY_RED => new EnumEntry("ST_OUT_LED_SAFETY_RED", 81);
            public static EnumEntry ST_OUT_LED_APP_GN => new EnumEntry("ST_OUT_LED_APP_GN", 82);
            public static EnumEntry ST_OUT_LED_APP_RED => new EnumEntry("ST_OUT_LED_APP_RED", 83);
            public static EnumEntry ST_OUT_COM_RESET => new EnumEntry("ST_OUT_COM_RESET", 84);
            public static EnumEntry ST_OUT_POWER_FAIL3V3 => new EnumEntry("ST_OUT_POWER_FAIL3V3", 85);
            /// <summary>
            /// The four encoder inputs, 86 to 89, are the highest numbers in the list. A new
            /// channel added after them would take 90 and would also need adding to Definition.
            /// </summary>
            public static EnumEntry INP_ENC1_A => new EnumEntry("INP_ENC1_A", 86);
            public static EnumEntry INP_ENC1_B => new EnumEntry("INP_ENC1_B", 87);
            public static EnumEntry INP_ENC2_A => new EnumEntry("INP_ENC2_A", 88);
            public static EnumEntry INP_ENC2_B => new EnumEntry("INP_ENC2_B", 89);


            /// <summary>
            /// This builds the combined definition named "PhysicalGpioChannelId" from the same 89
            /// name and number pairs as the properties above, covering 0 to 89 with 56 left out.
            /// Like the properties, it is rebuilt on every read.
            /// </summary>
            public static EnumDefinition Definition => new EnumDefinition("PhysicalGpioChannelId",
                        new EnumEntry("OUT_LED_APP_RED", 0),
                        new EnumEntry("OUT_ENC1_A_CLK_SEL", 1),
                        new EnumEntry("OUT_ENC1_CLK_FM4_OUT", 2),
                        new EnumEntry("OUT_ENC2_A_CLK_SEL", 3),
                        new EnumEntry("OUT_ENC2_N_DATA_SEL", 4),
                        new EnumEntry("OUT_ENC2_CLK_FM4_OUT", 5),
                        new EnumEntry("OUT_SYNC_A_RCV_EN", 6),
                        new EnumEntry("OUT_SYNC_A_TXD_EN", 7),
                        new EnumEntry("OUT_SYNC_B_RCV_EN", 8),
                        new EnumEntry("OUT_SYNC_B_TXD_EN", 9),
                        new EnumEntry("OUT_SYNC_N_RCV_EN", 10),
                        new EnumEntry("OUT_SYNC_N_TXD_EN", 11),
                        new EnumEntry("OUT_SAFE_NBR_EXT_FM4", 12),
                        new EnumEntry("OUT_SAFE_STO_FM4", 13),
                        new EnumEntry("OUT_SAFE_SBC_FM4", 14),
                        new EnumEntry("OUT_SAFE_N24V_MS_FM4", 15),
                        new EnumEntry("OUT_SAFETY_SOUT0", 16),
                        new EnumEntry("OUT_SAFETY_SOUT1", 17),
                        new EnumEntry("OUT_SAFETY_SOUT2", 18),
                        new EnumEntry("OUT_SAFETY_SOUT3", 19),
                        new EnumEntry("OUT_SAFE_FM4_D8_3V3", 20),
                        new EnumEntry("OUT_SYNC_N_DATA", 21),
                        new EnumEntry("OUT_ENC1_U_EN", 22),
                        new EnumEntry("OUT_ENC1_U_SEL", 23),
                        new EnumEntry("OUT_ENC2_U_EN", 24),
                        new EnumEntry("OUT_ENC2_U_SEL", 25),
                        new EnumEntry("OUT_COM_RESET", 26),
                        new EnumEntry("OUT_TEST1", 27),
                        new EnumEntry("OUT_E2E_7SEG_A", 28),
                        new EnumEntry("OUT_E2E_7SEG_B", 29),
                        new EnumEntry("OUT_E2E_7SEG_C", 30),
                        new EnumEntry("OUT_E2E_7SEG_D", 31),
                        new EnumEntry("OUT_E2E_7SEG_E", 32),
                        new EnumEntry("OUT_E2E_7SEG_F", 33),
                        new EnumEntry("OUT_E2E_7SEG_G", 34),
                        new EnumEntry("OUT_E2E_7SEG_DP", 35),
                        new EnumEntry("OUT_E2E_LED_1", 36),
                        new EnumEntry("OUT_E2E_LED_2", 37),
                        new EnumEntry("OUT_FM4_READY", 38),
                        new EnumEntry("OUT_RESET_FPGA", 39),
                        new EnumEntry("OUT_T8_FUTURE", 40),
                        new EnumEntry("OUT_DISPLAY_PWR", 41),
                        new EnumEntry("OUT_IO_EXP_EN", 42),
                        new EnumEntry("OUT_IRQ2_MBOX", 43),
                        new EnumEntry("OUT_IRQ2_PD", 44),
                        new EnumEntry("OUT_SYNC0_FPGA", 45),
                        new EnumEntry("OUT_RST_ENC_FPGA", 46),
                        new EnumEntry("OUT_DISPLAY_CS0", 47),
                        new EnumEntry("OUT_LINK_LED_X2", 48),
                        new EnumEntry("OUT_LINK_LED_X3", 49),
                        new EnumEntry("OUT_ENC1_N_TX_EN", 50),
                        new EnumEntry("OUT_LINK_LED_X10", 51),
                        new EnumEntry("ST_INP_STO_RET_1", 52),
                        new EnumEntry("ST_INP_STO_RET_2", 53),
                        new EnumEntry("ST_INP_PWM_STO_RET_1", 54),
                        new EnumEntry("ST_INP_PWM_STO_RET_2", 55),
                        new EnumEntry("ST_INP_PTC_STAT", 57),
                        new EnumEntry("ST_OUT_PWM_ENABLE", 58),
                        new EnumEntry("ST_OUT_PNP_ACTIVE", 59),
                        new EnumEntry("ST_OUT_PFET_CONTROL", 60),
                        new EnumEntry("ST_OUT_EN_BISS", 61),
                        new EnumEntry("ST_OUT_BRAKE", 62),
                        new EnumEntry("ST_OUT_ETH_RESET", 63),
                        new EnumEntry("ST_INP_DRIVE_ENABLE", 64),
                        new EnumEntry("ST_INP_ERROR_QUIT", 65),
                        new EnumEntry("ST_INP_REF_SWITCH_A", 66),
                        new EnumEntry("ST_INP_POS_CAP0", 67),
                        new EnumEntry("ST_INP_POS_CAP1", 68),
                        new EnumEntry("ST_INP_ETH_IRQ", 69),
                        new EnumEntry("ST_INP_EXT_SWITCH_FM4_IN", 70),
                        new EnumEntry("ST_OUT_POS_TRG0", 71),
                        new EnumEntry("ST_OUT_POS_TRG1", 72),
                        new EnumEntry("ST_OUT_IRQ2_PD", 73),
                        new EnumEntry("ST_OUT_IRQ2_MBOX", 74),
                        new EnumEntry("ST_OUT_BREMS_CHOPPER", 75),
                        new EnumEntry("ST_OUT_LED_STAT_GN", 76),
                        new EnumEntry("ST_OUT_LED_STAT_RED", 77),
                        new EnumEntry("ST_OUT_LED_POW_GN", 78),
                        new EnumEntry("ST_OUT_LED_POW_RED", 79),
                        new EnumEntry("ST_OUT_LED_SAFETY_GN", 80),
                        new EnumEntry("ST_OUT_LED_SAFETY_RED", 81),
                        new EnumEntry("ST_OUT_LED_APP_GN", 82),
                        new EnumEntry("ST_OUT_LED_APP_RED", 83),
                        new EnumEntry("ST_OUT_COM_RESET", 84),
                        new EnumEntry("ST_OUT_POWER_FAIL3V3", 85),
                        new EnumEntry("INP_ENC1_A", 86),
                        new EnumEntry("INP_ENC1_B", 87),
                        new EnumEntry("INP_ENC2_A", 88),
                        new EnumEntry("INP_ENC2_B", 89)
                    );
        }
    }
}
