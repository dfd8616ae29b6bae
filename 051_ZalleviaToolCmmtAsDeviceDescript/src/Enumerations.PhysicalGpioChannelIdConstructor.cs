using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
	public static partial class Enumerations
	{
		/// <summary>
		/// Physical GPIO IDs of CMMT
		/// </summary>
		public static partial class PhysicalGpioChannelId
		{
#if false // The fields repeat the entries that Enumerations.PhysicalGpioChannelIdEntries.cs and Zallevia.Tool.CmmtAs.DeviceDescription.cs declare as properties; the constructor below sets those.
			/// <summary>
			/// Set only by the static constructor below. Its value list grows as the constructor
			/// adds each entry, so it holds all 169 entries once the constructor has finished.
			/// </summary>
			public static EnumDefinition Definition ;
			/// <summary>
			/// Each field below holds the entry of the same name. Fields are declared in the same
			/// order as their numbers, 0 to 168, so the declaration order follows the numbering.
			/// </summary>
			public static EnumEntry INP_DRIVE_ENABLE ;
			public static EnumEntry INP_LIM0_IN ;
			public static EnumEntry INP_LIM1_IN ;
			public static EnumEntry INP_FW_BOOT_STOP ;
			public static EnumEntry INP_PWM_ERROR0 ;
			public static EnumEntry INP_PWM_ERROR1 ;
			public static EnumEntry INP_ERROR_QUIT ;
			public static EnumEntry INP_REF_SWITCH_A ;
			public static EnumEntry INP_REF_SWITCH_B ;
			public static EnumEntry INP_POS_CAP0 ;
			public static EnumEntry INP_POS_CAP1 ;
			public static EnumEntry INP_SAFETY_SYNC0 ;
			public static EnumEntry INP_SAFETY_SYNC1 ;
			public static EnumEntry INP_SAFETY_SIN0_A ;
			public static EnumEntry INP_SAFETY_SIN0_B ;
			public static EnumEntry INP_SAFETY_SIN1_A ;
			public static EnumEntry INP_SAFETY_SIN1_B ;
			public static EnumEntry INP_SAFETY_SIN2_A ;
			public static EnumEntry INP_SAFETY_SIN2_B ;
			public static EnumEntry INP_SAFETY_SIN3_A ;
			public static EnumEntry INP_SAFETY_SIN3_B ;
			public static EnumEntry INP_SAFETY_SIN_OUT0 ;
			public static EnumEntry INP_SAFETY_SIN_OUT1 ;
			public static EnumEntry INP_SAFETY_SIN_OUT2 ;
			public static EnumEntry INP_SAFETY_SIN_OUT3 ;
			public static EnumEntry INP_SAFETY_SIN_STO_HS ;
			public static EnumEntry INP_SAFETY_BR_EXT_FB ;
			public static EnumEntry INP_SAFETY_SIN_STO_LS ;
			public static EnumEntry INP_SAFETY_SIN4 ;
			public static EnumEntry INP_FPGA_INT1 ;
			public static EnumEntry INP_FPGA_INT2 ;
			public static EnumEntry INP_ETH_IRQ ;
			public static EnumEntry INP_FPGA_INIT_B ;
			public static EnumEntry INP_COM_READY ;
			public static EnumEntry INP_FPGA_CONFIG_DONE ;
			public static EnumEntry INP_EXT_SWITCH_FM4_IN ;
			public static EnumEntry INP_SAFETY_BR_FB ;
			public static EnumEntry INP_DISPLAY_DETECT ;
			public static EnumEntry INP_PS_ERR_FM4_IN ;
			/// <summary>
			/// Output channels start here at number 39, right after the last input,
			/// INP_PS_ERR_FM4_IN at 38.
			/// </summary>
			public static EnumEntry OUT_DRIVE_READY ;
			public static EnumEntry OUT_POWER_FAIL3V3 ;
			public static EnumEntry OUT_SYNC_STEPPER_DIR ;
			public static EnumEntry OUT_SAFETY_SYNC0_SUC ;
			public static EnumEntry OUT_SAFETY_SYNC1_SUC ;
			public static EnumEntry OUT_POS_TRG0 ;
			public static EnumEntry OUT_POS_TRG1 ;
			public static EnumEntry OUT_POWER_STAGE_ENABLE ;
			public static EnumEntry OUT_IRQ2_PD_RTE ;
			public static EnumEntry OUT_IRQ2_MBOX_RTE ;
			public static EnumEntry OUT_RELAIS_ZK ;
			public static EnumEntry OUT_FAN ;
			public static EnumEntry OUT_BREMS_CHOPPER ;
			public static EnumEntry OUT_LED_STAT_GN ;
			public static EnumEntry OUT_LED_STAT_RED ;
			public static EnumEntry OUT_LED_POW_GN ;
			public static EnumEntry OUT_LED_POW_RED ;
			public static EnumEntry OUT_LED_SAFETY_GN ;
			public static EnumEntry OUT_LED_SAFETY_RED ;
			public static EnumEntry OUT_LED_APP_GN ;
			public static EnumEntry OUT_LED_APP_RED ;
			public static EnumEntry OUT_ENC1_A_CLK_SEL ;
			public static EnumEntry OUT_ENC1_CLK_FM4_OUT ;
			public static EnumEntry OUT_ENC2_A_CLK_SEL ;
			public static EnumEntry OUT_ENC2_N_DATA_SEL ;
			public static EnumEntry OUT_ENC2_CLK_FM4_OUT ;
			public static EnumEntry OUT_SYNC_A_RCV_EN ;
			public static EnumEntry OUT_SYNC_A_TXD_EN ;
			public static EnumEntry OUT_SYNC_B_RCV_EN ;
			public static EnumEntry OUT_SYNC_B_TXD_EN ;
			public static EnumEntry OUT_SYNC_N_RCV_EN ;
			public static EnumEntry OUT_SYNC_N_TXD_EN ;
			public static EnumEntry OUT_SAFE_NBR_EXT_FM4 ;
			public static EnumEntry OUT_SAFE_STO_FM4 ;
			public static EnumEntry OUT_SAFE_SBC_FM4 ;
			public static EnumEntry OUT_SAFE_N24V_MS_FM4 ;
			public static EnumEntry OUT_SAFETY_SOUT0 ;
			public static EnumEntry OUT_SAFETY_SOUT1 ;
			public static EnumEntry OUT_SAFETY_SOUT2 ;
			public static EnumEntry OUT_SAFETY_SOUT3 ;
			public static EnumEntry OUT_SAFE_FM4_D8_3V3 ;
			public static EnumEntry OUT_SYNC_N_DATA ;
			public static EnumEntry OUT_ENC1_U_EN ;
			public static EnumEntry OUT_ENC1_U_SEL ;
			public static EnumEntry OUT_ENC2_U_EN ;
			public static EnumEntry OUT_ENC2_U_SEL ;
			public static EnumEntry OUT_COM_RESET ;
			public static EnumEntry OUT_TEST1 ;
			public static EnumEntry OUT_E2E_7SEG_A ;
			public static EnumEntry OUT_E2E_7SEG_B ;
			public static EnumEntry OUT_E2E_7SEG_C ;
			public static EnumEntry OUT_E2E_7SEG_D ;
			public static EnumEntry OUT_E2E_7SEG_E ;
			public static EnumEntry OUT_E2E_7SEG_F ;
			public static EnumEntry OUT_E2E_7SEG_G ;
			public static EnumEntry OUT_E2E_7SEG_DP ;
			public static EnumEntry OUT_E2E_LED_1 ;
			public static EnumEntry OUT_E2E_LED_2 ;
			public static EnumEntry OUT_FM4_READY ;
			public static EnumEntry OUT_RESET_FPGA ;
			public static EnumEntry OUT_T8_FUTURE ;
			public static EnumEntry OUT_DISPLAY_PWR ;
			public static EnumEntry OUT_IO_EXP_EN ;
			public static EnumEntry OUT_IRQ2_MBOX ;
			public static EnumEntry OUT_IRQ2_PD ;
			public static EnumEntry OUT_SYNC0_FPGA ;
			public static EnumEntry OUT_RST_ENC_FPGA ;
			public static EnumEntry OUT_DISPLAY_CS0 ;
			public static EnumEntry OUT_LINK_LED_X2 ;
			public static EnumEntry OUT_LINK_LED_X3 ;
			public static EnumEntry OUT_ENC1_N_TX_EN ;
			public static EnumEntry OUT_LINK_LED_X10 ;
			/// <summary>
			/// A second group starts here at 111, with inputs and outputs mixed. Some names repeat
			/// earlier channels with an ST_ prefix, for example ST_INP_DRIVE_ENABLE at 122 and
			/// INP_DRIVE_ENABLE at 0. These are separate entries with their own numbers.
			/// </summary>
			public static EnumEntry ST_INP_STO_RET_1 ;
			public static EnumEntry ST_INP_STO_RET_2 ;
			public static EnumEntry ST_INP_PWM_STO_RET_1 ;
			public static EnumEntry ST_INP_PWM_STO_RET_2 ;
			public static EnumEntry ST_INP_PTC_STAT ;
			public static EnumEntry ST_OUT_PWM_ENABLE ;
			public static EnumEntry ST_OUT_PNP_ACTIVE ;
			public static EnumEntry ST_OUT_PFET_CONTROL ;
			public static EnumEntry ST_OUT_EN_BISS ;
			public static EnumEntry ST_OUT_BRAKE ;
			public static EnumEntry ST_OUT_ETH_RESET ;
			public static EnumEntry ST_INP_DRIVE_ENABLE ;
			public static EnumEntry ST_INP_ERROR_QUIT ;
			public static EnumEntry ST_INP_REF_SWITCH_A ;
			public static EnumEntry ST_INP_POS_CAP0 ;
			public static EnumEntry ST_INP_POS_CAP1 ;
			public static EnumEntry ST_INP_ETH_IRQ ;
			public static EnumEntry ST_INP_EXT_SWITCH_FM4_IN ;
			public static EnumEntry ST_OUT_POS_TRG0 ;
			public static EnumEntry ST_OUT_POS_TRG1 ;
			public static EnumEntry ST_OUT_IRQ2_PD_RTE ;
			public static EnumEntry ST_OUT_IRQ2_MBOX_RTE ;
			public static EnumEntry ST_OUT_BREMS_CHOPPER ;
			public static EnumEntry ST_OUT_LED_STAT_GN ;
			public static EnumEntry ST_OUT_LED_STAT_RED ;
			public static EnumEntry ST_OUT_LED_POW_GN ;
			public static EnumEntry ST_OUT_LED_POW_RED ;
			public static EnumEntry ST_OUT_LED_SAFETY_GN ;
			public static EnumEntry ST_OUT_LED_SAFETY_RED ;
			public static EnumEntry ST_OUT_LED_APP_GN ;
			public static EnumEntry ST_OUT_LED_APP_RED ;
			public static EnumEntry ST_OUT_COM_RESET ;
			public static EnumEntry ST_OUT_POWER_FAIL3V3 ;
			/// <summary>
			/// Entries from here on come after the ST_ group and are numbered 144 to 168. This is
			/// not next to the earlier INP_ and OUT_ blocks with similar names.
			/// </summary>
			public static EnumEntry INP_ENC1_A ;
			public static EnumEntry INP_ENC1_B ;
			public static EnumEntry INP_ENC2_A ;
			public static EnumEntry INP_ENC2_B ;
			public static EnumEntry OUT_E2E_7SEG_SELECT ;
			public static EnumEntry OUT_E2E_MENU_SELECT ;
			public static EnumEntry OUT_E2E_7SEG_V_YELLOW_SELECT ;
			public static EnumEntry OUT_E2E_PNP_ACTIVE ;
			public static EnumEntry OUT_E2E_IOL_SPI_CS ;
			public static EnumEntry OUT_E2E_DEBUG_CS ;
			public static EnumEntry OUT_E2E_P_FET_CTRL ;
			public static EnumEntry OUT_E2E_BRAKE ;
			public static EnumEntry OUT_E2E_CHOPPER_DEACTIVATE ;
			public static EnumEntry OUT_E2E_ETH_RESET ;
			public static EnumEntry OUT_E2E_DUMMY ;
			public static EnumEntry INP_E2E_POS_CAP0 ;
			public static EnumEntry INP_E2E_POS_CAP1 ;
			public static EnumEntry INP_E2E_SW_DECREASE ;
			public static EnumEntry INP_E2E_SW_SET ;
			public static EnumEntry INP_E2E_SW_INCREASE ;
			public static EnumEntry INP_E2E_PWM_ERROR_A ;
			public static EnumEntry INP_E2E_PWM_ERROR_B ;
			public static EnumEntry INP_E2E_ETH_IRQ ;
			public static EnumEntry INP_E2E_ETH_DETECTION ;
			public static EnumEntry INP_E2E_IO_EXP_IRQ ;
#endif

			/// <summary>
			/// C# runs this constructor once, before the first access to any static member of this
			/// class. Because of that, none of the fields above can be read as null from outside.
			/// Each entry is created and then added to the list, so the list stays in number order:
			/// the entry at index n has number n.
			/// </summary>
			static PhysicalGpioChannelId ()
			{
				// This list is given to the definition and to every entry, so all of them share
				// the same collection. Entries are added after the definition is built, so nothing
				// here depends on the list holding entries yet.
				List<EnumEntry> values = new List<EnumEntry> ();
				// The definition must exist before any entry, because every entry constructor
				// below takes Definition as an argument. If this line is moved below the first
				// entry, the early entries get a null definition.
				Definition = new EnumDefinition (values, 8989, "PhysicalGpioChannelId", 4, false, null, FileSourceEnum.Embedded);
				// Pattern for every entry: the number must be one higher than the one before, and
				// the name string must match the field name exactly. If a number is skipped or
				// repeated, list index and number no longer line up, and two entries can share a
				// number.
				INP_DRIVE_ENABLE = new EnumEntry (0, "INP_DRIVE_ENABLE", values, Definition);
				values.Add (INP_DRIVE_ENABLE);
				INP_LIM0_IN = new EnumEntry (1, "INP_LIM0_IN", values, Definition);
				values.Add (INP_LIM0_IN);
				INP_LIM1_IN = new EnumEntry (2, "INP_LIM1_IN", values, Definition);
				values.Add (INP_LIM1_IN);
				INP_FW_BOOT_STOP = new EnumEntry (3, "INP_FW_BOOT_STOP", values, Definition);
				values.Add (INP_FW_BOOT_STOP);
				INP_PWM_ERROR0 = new EnumEntry (4, "INP_PWM_ERROR0", values, Definition);
				values.Add (INP_PWM_ERROR0);
				INP_PWM_ERROR1 = new EnumEntry (5, "INP_PWM_ERROR1", values, Definition);
				values.Add (INP_PWM_ERROR1);
				INP_ERROR_QUIT = new EnumEntry (6, "INP_ERROR_QUIT", values, Definition);
				values.Add (INP_ERROR_QUIT);
				INP_REF_SWITCH_A = new EnumEntry (7, "INP_REF_SWITCH_A", values, Definition);
				values.Add (INP_REF_SWITCH_A);
				INP_REF_SWITCH_B = new EnumEntry (8, "INP_REF_SWITCH_B", values, Definition);
				values.Add (INP_REF_SWITCH_B);
				INP_POS_CAP0 = new EnumEntry (9, "INP_POS_CAP0", values, Definition);
				values.Add (INP_POS_CAP0);
				INP_POS_CAP1 = new EnumEntry (10, "INP_POS_CAP1", values, Definition);
				values.Add (INP_POS_CAP1);
				INP_SAFETY_SYNC0 = new EnumEntry (11, "INP_SAFETY_SYNC0", values, Definition);
				values.Add (INP_SAFETY_SYNC0);
				INP_SAFETY_SYNC1 = new EnumEntry (12, "INP_SAFETY_SYNC1", values, Definition);
				values.Add (INP_SAFETY_SYNC1);
				INP_SAFETY_SIN0_A = new EnumEntry (13, "INP_SAFETY_SIN0_A", values, Definition);
				values.Add (INP_SAFETY_SIN0_A);
				INP_SAFETY_SIN0_B = new EnumEntry (14, "INP_SAFETY_SIN0_B", values, Definition);
				values.Add (INP_SAFETY_SIN0_B);
				INP_SAFETY_SIN1_A = new EnumEntry (15, "INP_SAFETY_SIN1_A", values, Definition);
				values.Add (INP_SAFETY_SIN1_A);
				INP_SAFETY_SIN1_B = new EnumEntry (16, "INP_SAFETY_SIN1_B", values, Definition);
				values.Add (INP_SAFETY_SIN1_B);
				INP_SAFETY_SIN2_A = new EnumEntry (17, "INP_SAFETY_SIN2_A", values, Definition);
				values.Add (INP_SAFETY_SIN2_A);
				INP_SAFETY_SIN2_B = new EnumEntry (18, "INP_SAFETY_SIN2_B", values, Definition);
				values.Add (INP_SAFETY_SIN2_B);
				INP_SAFETY_SIN3_A = new EnumEntry (19, "INP_SAFETY_SIN3_A", values, Definition);
				values.Add (INP_SAFETY_SIN3_A);
				INP_SAFETY_SIN3_B = new EnumEntry (20, "INP_SAFETY_SIN3_B", values, Definition);
				values.Add (INP_SAFETY_SIN3_B);
				INP_SAFETY_SIN_OUT0 = new EnumEntry (21, "INP_SAFETY_SIN_OUT0", values, Definition);
				values.Add (INP_SAFETY_SIN_OUT0);
				INP_SAFETY_SIN_OUT1 = new EnumEntry (22, "INP_SAFETY_SIN_OUT1", values, Definition);
				values.Add (INP_SAFETY_SIN_OUT1);
				INP_SAFETY_SIN_OUT2 = new EnumEntry (23, "INP_SAFETY_SIN_OUT2", values, Definition);
				values.Add (INP_SAFETY_SIN_OUT2);
				INP_SAFETY_SIN_OUT3 = new EnumEntry (24, "INP_SAFETY_SIN_OUT3", values, Definition);
				values.Add (INP_SAFETY_SIN_OUT3);
				INP_SAFETY_SIN_STO_HS = new EnumEntry (25, "INP_SAFETY_SIN_STO_HS", values, Definition);
				values.Add (INP_SAFETY_SIN_STO_HS);
				INP_SAFETY_BR_EXT_FB = new EnumEntry (26, "INP_SAFETY_BR_EXT_FB", values, Definition);
				values.Add (INP_SAFETY_BR_EXT_FB);
				INP_SAFETY_SIN_STO_LS = new EnumEntry (27, "INP_SAFETY_SIN_STO_LS", values, Definition);
				values.Add (INP_SAFETY_SIN_STO_LS);
				INP_SAFETY_SIN4 = new EnumEntry (28, "INP_SAFETY_SIN4", values, Definition);
				values.Add (INP_SAFETY_SIN4);
				INP_FPGA_INT1 = new EnumEntry (29, "INP_FPGA_INT1", values, Definition);
				values.Add (INP_FPGA_INT1);
				INP_FPGA_INT2 = new EnumEntry (30, "INP_FPGA_INT2", values, Definition);
				values.Add (INP_FPGA_INT2);
				INP_ETH_IRQ = new EnumEntry (31, "INP_ETH_IRQ", values, Definition);
				values.Add (INP_ETH_IRQ);
				INP_FPGA_INIT_B = new EnumEntry (32, "INP_FPGA_INIT_B", values, Definition);
				values.Add (INP_FPGA_INIT_B);
				INP_COM_READY = new EnumEntry (33, "INP_COM_READY", values, Definition);
				values.Add (INP_COM_READY);
				INP_FPGA_CONFIG_DONE = new EnumEntry (34, "INP_FPGA_CONFIG_DONE", values, Definition);
				values.Add (INP_FPGA_CONFIG_DONE);
				INP_EXT_SWITCH_FM4_IN = new EnumEntry (35, "INP_EXT_SWITCH_FM4_IN", values, Definition);
				values.Add (INP_EXT_SWITCH_FM4_IN);
				INP_SAFETY_BR_FB = new EnumEntry (36, "INP_SAFETY_BR_FB", values, Definition);
				values.Add (INP_SAFETY_BR_FB);
				INP_DISPLAY_DETECT = new EnumEntry (37, "INP_DISPLAY_DETECT", values, Definition);
				values.Add (INP_DISPLAY_DETECT);
				INP_PS_ERR_FM4_IN = new EnumEntry (38, "INP_PS_ERR_FM4_IN", values, Definition);
				values.Add (INP_PS_ERR_FM4_IN);
				// The last entry added in each block gives the current count. After
				// OUT_DRIVE_READY at 39, the list holds 40 entries.
				OUT_DRIVE_READY = new EnumEntry (39, "OUT_DRIVE_READY", values, Definition);
				values.Add (OUT_DRIVE_READY);
				OUT_POWER_FAIL3V3 = new EnumEntry (40, "OUT_POWER_FAIL3V3", values, Definition);
				values.Add (OUT_POWER_FAIL3V3);
				OUT_SYNC_STEPPER_DIR = new EnumEntry (41, "OUT_SYNC_STEPPER_DIR", values, Definition);
				values.Add (OUT_SYNC_STEPPER_DIR);
				OUT_SAFETY_SYNC0_SUC = new EnumEntry (42, "OUT_SAFETY_SYNC0_SUC", values, Definition);
				values.Add (OUT_SAFETY_SYNC0_SUC);
				OUT_SAFETY_SYNC1_SUC = new EnumEntry (43, "OUT_SAFETY_SYNC1_SUC", values, Definition);
				values.Add (OUT_SAFETY_SYNC1_SUC);
				OUT_POS_TRG0 = new EnumEntry (44, "OUT_POS_TRG0", values, Definition);
				values.Add (OUT_POS_TRG0);
				OUT_POS_TRG1 = new EnumEntry (45, "OUT_POS_TRG1", values, Definition);
				values.Add (OUT_POS_TRG1);
				OUT_POWER_STAGE_ENABLE = new EnumEntry (46, "OUT_POWER_STAGE_ENABLE", values, Definition);
				values.Add (OUT_POWER_STAGE_ENABLE);
				OUT_IRQ2_PD_RTE = new EnumEntry (47, "OUT_IRQ2_PD_RTE", values, Definition);
				values.Add (OUT_IRQ2_PD_RTE);
				OUT_IRQ2_MBOX_RTE = new EnumEntry (48, "OUT_IRQ2_MBOX_RTE", values, Definition);
				values.Add (OUT_IRQ2_MBOX_RTE);
				OUT_RELAIS_ZK = new EnumEntry (49, "OUT_RELAIS_ZK", values, Definition);
				values.Add (OUT_RELAIS_ZK);
				OUT_FAN = new EnumEntry (50, "OUT_FAN", values, Definition);
				values.Add (OUT_FAN);
				OUT_BREMS_CHOPPER = new EnumEntry (51, "OUT_BREMS_CHOPPER", values, Definition);
				values.Add (OUT_BREMS_CHOPPER);
				OUT_LED_STAT_GN = new EnumEntry (52, "OUT_LED_STAT_GN", values, Definition);
				values.Add (OUT_LED_STAT_GN);
				OUT_LED_STAT_RED = new EnumEntry (53, "OUT_LED_STAT_RED", values, Definition);
				values.Add (OUT_LED_STAT_RED);
				OUT_LED_POW_GN = new EnumEntry (54, "OUT_LED_POW_GN", values, Definition);
				values.Add (OUT_LED_POW_GN);
				OUT_LED_POW_RED = new EnumEntry (55, "OUT_LED_POW_RED", values, Definition);
				values.Add (OUT_LED_POW_RED);
				OUT_LED_SAFETY_GN = new EnumEntry (56, "OUT_LED_SAFETY_GN", values, Definition);
				values.Add (OUT_LED_SAFETY_GN);
				OUT_LED_SAFETY_RED = new EnumEntry (57, "OUT_LED_SAFETY_RED", values, Definition);
				values.Add (OUT_LED_SAFETY_RED);
				OUT_LED_APP_GN = new EnumEntry (58, "OUT_LED_APP_GN", values, Definition);
				values.Add (OUT_LED_APP_GN);
				OUT_LED_APP_RED = new EnumEntry (59, "OUT_LED_APP_RED", values, Definition);
				values.Add (OUT_LED_APP_RED);
				OUT_ENC1_A_CLK_SEL = new EnumEntry (60, "OUT_ENC1_A_CLK_SEL", values, Definition);
				values.Add (OUT_ENC1_A_CLK_SEL);
				OUT_ENC1_CLK_FM4_OUT = new EnumEntry (61, "OUT_ENC1_CLK_FM4_OUT", values, Definition);
				values.Add (OUT_ENC1_CLK_FM4_OUT);
				OUT_ENC2_A_CLK_SEL = new EnumEntry (62, "OUT_ENC2_A_CLK_SEL", values, Definition);
				values.Add (OUT_ENC2_A_CLK_SEL);
				OUT_ENC2_N_DATA_SEL = new EnumEntry (63, "OUT_ENC2_N_DATA_SEL", values, Definition);
				values.Add (OUT_ENC2_N_DATA_SEL);
				OUT_ENC2_CLK_FM4_OUT = new EnumEntry (64, "OUT_ENC2_CLK_FM4_OUT", values, Definition);
				values.Add (OUT_ENC2_CLK_FM4_OUT);
				OUT_SYNC_A_RCV_EN = new EnumEntry (65, "OUT_SYNC_A_RCV_EN", values, Definition);
				values.Add (OUT_SYNC_A_RCV_EN);
				OUT_SYNC_A_TXD_EN = new EnumEntry (66, "OUT_SYNC_A_TXD_EN", values, Definition);
				values.Add (OUT_SYNC_A_TXD_EN);
				OUT_SYNC_B_RCV_EN = new EnumEntry (67, "OUT_SYNC_B_RCV_EN", values, Definition);
				values.Add (OUT_SYNC_B_RCV_EN);
				OUT_SYNC_B_TXD_EN = new EnumEntry (68, "OUT_SYNC_B_TXD_EN", values, Definition);
				values.Add (OUT_SYNC_B_TXD_EN);
				OUT_SYNC_N_RCV_EN = new EnumEntry (69, "OUT_SYNC_N_RCV_EN", values, Definition);
				values.Add (OUT_SYNC_N_RCV_EN);
				OUT_SYNC_N_TXD_EN = new EnumEntry (70, "OUT_SYNC_N_TXD_EN", values, Definition);
				values.Add (OUT_SYNC_N_TXD_EN);
				OUT_SAFE_NBR_EXT_FM4 = new EnumEntry (71, "OUT_SAFE_NBR_EXT_FM4", values, Definition);
				values.Add (OUT_SAFE_NBR_EXT_FM4);
				OUT_SAFE_STO_FM4 = new EnumEntry (72, "OUT_SAFE_STO_FM4", values, Definition);
				values.Add (OUT_SAFE_STO_FM4);
				OUT_SAFE_SBC_FM4 = new EnumEntry (73, "OUT_SAFE_SBC_FM4", values, Definition);
				values.Add (OUT_SAFE_SBC_FM4);
				OUT_SAFE_N24V_MS_FM4 = new EnumEntry (74, "OUT_SAFE_N24V_MS_FM4", values, Definition);
				values.Add (OUT_SAFE_N24V_MS_FM4);
				OUT_SAFETY_SOUT0 = new EnumEntry (75, "OUT_SAFETY_SOUT0", values, Definition);
				values.Add (OUT_SAFETY_SOUT0);
				OUT_SAFETY_SOUT1 = new EnumEntry (76, "OUT_SAFETY_SOUT1", values, Definition);
				values.Add (OUT_SAFETY_SOUT1);
				OUT_SAFETY_SOUT2 = new EnumEntry (77, "OUT_SAFETY_SOUT2", values, Definition);
				values.Add (OUT_SAFETY_SOUT2);
				OUT_SAFETY_SOUT3 = new EnumEntry (78, "OUT_SAFETY_SOUT3", values, Definition);
				values.Add (OUT_SAFETY_SOUT3);
				OUT_SAFE_FM4_D8_3V3 = new EnumEntry (79, "OUT_SAFE_FM4_D8_3V3", values, Definition);
				values.Add (OUT_SAFE_FM4_D8_3V3);
				OUT_SYNC_N_DATA = new EnumEntry (80, "OUT_SYNC_N_DATA", values, Definition);
				values.Add (OUT_SYNC_N_DATA);
				OUT_ENC1_U_EN = new EnumEntry (81, "OUT_ENC1_U_EN", values, Definition);
				values.Add (OUT_ENC1_U_EN);
				OUT_ENC1_U_SEL = new EnumEntry (82, "OUT_ENC1_U_SEL", values, Definition);
				values.Add (OUT_ENC1_U_SEL);
				OUT_ENC2_U_EN = new EnumEntry (83, "OUT_ENC2_U_EN", values, Definition);
				values.Add (OUT_ENC2_U_EN);
				OUT_ENC2_U_SEL = new EnumEntry (84, "OUT_ENC2_U_SEL", values, Definition);
				values.Add (OUT_ENC2_U_SEL);
				OUT_COM_RESET = new EnumEntry (85, "OUT_COM_RESET", values, Definition);
				values.Add (OUT_COM_RESET);
				OUT_TEST1 = new EnumEntry (86, "OUT_TEST1", values, Definition);
				values.Add (OUT_TEST1);
				OUT_E2E_7SEG_A = new EnumEntry (87, "OUT_E2E_7SEG_A", values, Definition);
				values.Add (OUT_E2E_7SEG_A);
				OUT_E2E_7SEG_B = new EnumEntry (88, "OUT_E2E_7SEG_B", values, Definition);
				values.Add (OUT_E2E_7SEG_B);
				OUT_E2E_7SEG_C = new EnumEntry (89, "OUT_E2E_7SEG_C", values, Definition);
				values.Add (OUT_E2E_7SEG_C);
				OUT_E2E_7SEG_D = new EnumEntry (90, "OUT_E2E_7SEG_D", values, Definition);
				values.Add (OUT_E2E_7SEG_D);
				OUT_E2E_7SEG_E = new EnumEntry (91, "OUT_E2E_7SEG_E", values, Definition);
				values.Add (OUT_E2E_7SEG_E);
				OUT_E2E_7SEG_F = new EnumEntry (92, "OUT_E2E_7SEG_F", values, Definition);
				values.Add (OUT_E2E_7SEG_F);
				OUT_E2E_7SEG_G = new EnumEntry (93, "OUT_E2E_7SEG_G", values, Definition);
				values.Add (OUT_E2E_7SEG_G);
				OUT_E2E_7SEG_DP = new EnumEntry (94, "OUT_E2E_7SEG_DP", values, Definition);
				values.Add (OUT_E2E_7SEG_DP);
				OUT_E2E_LED_1 = new EnumEntry (95, "OUT_E2E_LED_1", values, Definition);
				values.Add (OUT_E2E_LED_1);
				OUT_E2E_LED_2 = new EnumEntry (96, "OUT_E2E_LED_2", values, Definition);
				values.Add (OUT_E2E_LED_2);
				OUT_FM4_READY = new EnumEntry (97, "OUT_FM4_READY", values, Definition);
				values.Add (OUT_FM4_READY);
				OUT_RESET_FPGA = new EnumEntry (98, "OUT_RESET_FPGA", values, Definition);
				values.Add (OUT_RESET_FPGA);
				OUT_T8_FUTURE = new EnumEntry (99, "OUT_T8_FUTURE", values, Definition);
				values.Add (OUT_T8_FUTURE);
				OUT_DISPLAY_PWR = new EnumEntry (100, "OUT_DISPLAY_PWR", values, Definition);
				values.Add (OUT_DISPLAY_PWR);
				OUT_IO_EXP_EN = new EnumEntry (101, "OUT_IO_EXP_EN", values, Definition);
				values.Add (OUT_IO_EXP_EN);
				OUT_IRQ2_MBOX = new EnumEntry (102, "OUT_IRQ2_MBOX", values, Definition);
				values.Add (OUT_IRQ2_MBOX);
				OUT_IRQ2_PD = new EnumEntry (103, "OUT_IRQ2_PD", values, Definition);
				values.Add (OUT_IRQ2_PD);
				OUT_SYNC0_FPGA = new EnumEntry (104, "OUT_SYNC0_FPGA", values, Definition);
				values.Add (OUT_SYNC0_FPGA);
				OUT_RST_ENC_FPGA = new EnumEntry (105, "OUT_RST_ENC_FPGA", values, Definition);
				values.Add (OUT_RST_ENC_FPGA);
				OUT_DISPLAY_CS0 = new EnumEntry (106, "OUT_DISPLAY_CS0", values, Definition);
				values.Add (OUT_DISPLAY_CS0);
				OUT_LINK_LED_X2 = new EnumEntry (107, "OUT_LINK_LED_X2", values, Definition);
				values.Add (OUT_LINK_LED_X2);
				OUT_LINK_LED_X3 = new EnumEntry (108, "OUT_LINK_LED_X3", values, Definition);
				values.Add (OUT_LINK_LED_X3);
				OUT_ENC1_N_TX_EN = new EnumEntry (109, "OUT_ENC1_N_TX_EN", values, Definition);
				values.Add (OUT_ENC1_N_TX_EN);
				OUT_LINK_LED_X10 = new EnumEntry (110, "OUT_LINK_LED_X10", values, Definition);
				values.Add (OUT_LINK_LED_X10);
				// ST_INP_STO_RET_1 is number 111, which equals the count of all INP_ and OUT_
				// entries before it (0 to 110).
				ST_INP_STO_RET_1 = new EnumEntry (111, "ST_INP_STO_RET_1", values, Definition);
				values.Add (ST_INP_STO_RET_1);
				ST_INP_STO_RET_2 = new EnumEntry (112, "ST_INP_STO_RET_2", values, Definition);
				values.Add (ST_INP_STO_RET_2);
				ST_INP_PWM_STO_RET_1 = new EnumEntry (113, "ST_INP_PWM_STO_RET_1", values, Definition);
				values.Add (ST_INP_PWM_STO_RET_1);
				ST_INP_PWM_STO_RET_2 = new EnumEntry (114, "ST_INP_PWM_STO_RET_2", values, Definition);
				values.Add (ST_INP_PWM_STO_RET_2);
				ST_INP_PTC_STAT = new EnumEntry (115, "ST_INP_PTC_STAT", values, Definition);
				values.Add (ST_INP_PTC_STAT);
				ST_OUT_PWM_ENABLE = new EnumEntry (116, "ST_OUT_PWM_ENABLE", values, Definition);
				values.Add (ST_OUT_PWM_ENABLE);
				ST_OUT_PNP_ACTIVE = new EnumEntry (117, "ST_OUT_PNP_ACTIVE", values, Definition);
				values.Add (ST_OUT_PNP_ACTIVE);
				ST_OUT_PFET_CONTROL = new EnumEntry (118, "ST_OUT_PFET_CONTROL", values, Definition);
				values.Add (ST_OUT_PFET_CONTROL);
				ST_OUT_EN_BISS = new EnumEntry (119, "ST_OUT_EN_BISS", values, Definition);
				values.Add (ST_OUT_EN_BISS);
				ST_OUT_BRAKE = new EnumEntry (120, "ST_OUT_BRAKE", values, Definition);
				values.Add (ST_OUT_BRAKE);
				ST_OUT_ETH_RESET = new EnumEntry (121, "ST_OUT_ETH_RESET", values, Definition);
				values.Add (ST_OUT_ETH_RESET);
				ST_INP_DRIVE_ENABLE = new EnumEntry (122, "ST_INP_DRIVE_ENABLE", values, Definition);
				values.Add (ST_INP_DRIVE_ENABLE);
				ST_INP_ERROR_QUIT = new EnumEntry (123, "ST_INP_ERROR_QUIT", values, Definition);
				values.Add (ST_INP_ERROR_QUIT);
				ST_INP_REF_SWITCH_A = new EnumEntry (124, "ST_INP_REF_SWITCH_A", values, Definition);
				values.Add (ST_INP_REF_SWITCH_A);
				ST_INP_POS_CAP0 = new EnumEntry (125, "ST_INP_POS_CAP0", values, Definition);
				values.Add (ST_INP_POS_CAP0);
				ST_INP_POS_CAP1 = new EnumEntry (126, "ST_INP_POS_CAP1", values, Definition);
				values.Add (ST_INP_POS_CAP1);
				ST_INP_ETH_IRQ = new EnumEntry (127, "ST_INP_ETH_IRQ", values, Definition);
				values.Add (ST_INP_ETH_IRQ);
				ST_INP_EXT_SWITCH_FM4_IN = new EnumEntry (128, "ST_INP_EXT_SWITCH_FM4_IN", values, Definition);
				values.Add (ST_INP_EXT_SWITCH_FM4_IN);
				ST_OUT_POS_TRG0 = new EnumEntry (129, "ST_OUT_POS_TRG0", values, Definition);
				values.Add (ST_OUT_POS_TRG0);
				ST_OUT_POS_TRG1 = new EnumEntry (130, "ST_OUT_POS_TRG1", values, Definition);
				values.Add (ST_OUT_POS_TRG1);
				ST_OUT_IRQ2_PD_RTE = new EnumEntry (131, "ST_OUT_IRQ2_PD_RTE", values, Definition);
				values.Add (ST_OUT_IRQ2_PD_RTE);
				ST_OUT_IRQ2_MBOX_RTE = new EnumEntry (132, "ST_OUT_IRQ2_MBOX_RTE", values, Definition);
				values.Add (ST_OUT_IRQ2_MBOX_RTE);
				ST_OUT_BREMS_CHOPPER = new EnumEntry (133, "ST_OUT_BREMS_CHOPPER", values, Definition);
				values.Add (ST_OUT_BREMS_CHOPPER);
				ST_OUT_LED_STAT_GN = new EnumEntry (134, "ST_OUT_LED_STAT_GN", values, Definition);
				values.Add (ST_OUT_LED_STAT_GN);
				ST_OUT_LED_STAT_RED = new EnumEntry (135, "ST_OUT_LED_STAT_RED", values, Definition);
				values.Add (ST_OUT_LED_STAT_RED);
				ST_OUT_LED_POW_GN = new EnumEntry (136, "ST_OUT_LED_POW_GN", values, Definition);
				values.Add (ST_OUT_LED_POW_GN);
				ST_OUT_LED_POW_RED = new EnumEntry (137, "ST_OUT_LED_POW_RED", values, Definition);
				values.Add (ST_OUT_LED_POW_RED);
				ST_OUT_LED_SAFETY_GN = new EnumEntry (138, "ST_OUT_LED_SAFETY_GN", values, Definition);
				values.Add (ST_OUT_LED_SAFETY_GN);
				ST_OUT_LED_SAFETY_RED = new EnumEntry (139, "ST_OUT_LED_SAFETY_RED", values, Definition);
				values.Add (ST_OUT_LED_SAFETY_RED);
				ST_OUT_LED_APP_GN = new EnumEntry (140, "ST_OUT_LED_APP_GN", values, Definition);
				values.Add (ST_OUT_LED_APP_GN);
				ST_OUT_LED_APP_RED = new EnumEntry (141, "ST_OUT_LED_APP_RED", values, Definition);
				values.Add (ST_OUT_LED_APP_RED);
				ST_OUT_COM_RESET = new EnumEntry (142, "ST_OUT_COM_RESET", values, Definition);
				values.Add (ST_OUT_COM_RESET);
				ST_OUT_POWER_FAIL3V3 = new EnumEntry (143, "ST_OUT_POWER_FAIL3V3", values, Definition);
				values.Add (ST_OUT_POWER_FAIL3V3);
				// Numbers continue without a gap from ST_OUT_POWER_FAIL3V3 at 143.
				INP_ENC1_A = new EnumEntry (144, "INP_ENC1_A", values, Definition);
				values.Add (INP_ENC1_A);
				INP_ENC1_B = new EnumEntry (145, "INP_ENC1_B", values, Definition);
				values.Add (INP_ENC1_B);
				INP_ENC2_A = new EnumEntry (146, "INP_ENC2_A", values, Definition);
				values.Add (INP_ENC2_A);
				INP_ENC2_B = new EnumEntry (147, "INP_ENC2_B", values, Definition);
				values.Add (INP_ENC2_B);
				OUT_E2E_7SEG_SELECT = new EnumEntry (148, "OUT_E2E_7SEG_SELECT", values, Definition);
				values.Add (OUT_E2E_7SEG_SELECT);
				OUT_E2E_MENU_SELECT = new EnumEntry (149, "OUT_E2E_MENU_SELECT", values, Definition);
				values.Add (OUT_E2E_MENU_SELECT);
				OUT_E2E_7SEG_V_YELLOW_SELECT = new EnumEntry (150, "OUT_E2E_7SEG_V_YELLOW_SELECT", values, Definition);
				values.Add (OUT_E2E_7SEG_V_YELLOW_SELECT);
				OUT_E2E_PNP_ACTIVE = new EnumEntry (151, "OUT_E2E_PNP_ACTIVE", values, Definition);
				values.Add (OUT_E2E_PNP_ACTIVE);
				OUT_E2E_IOL_SPI_CS = new EnumEntry (152, "OUT_E2E_IOL_SPI_CS", values, Definition);
				values.Add (OUT_E2E_IOL_SPI_CS);
				OUT_E2E_DEBUG_CS = new EnumEntry (153, "OUT_E2E_DEBUG_CS", values, Definition);
				values.Add (OUT_E2E_DEBUG_CS);
				OUT_E2E_P_FET_CTRL = new EnumEntry (154, "OUT_E2E_P_FET_CTRL", values, Definition);
				values.Add (OUT_E2E_P_FET_CTRL);
				OUT_E2E_BRAKE = new EnumEntry (155, "OUT_E2E_BRAKE", values, Definition);
				values.Add (OUT_E2E_BRAKE);
				OUT_E2E_CHOPPER_DEACTIVATE = new EnumEntry (156, "OUT_E2E_CHOPPER_DEACTIVATE", values, Definition);
				values.Add (OUT_E2E_CHOPPER_DEACTIVATE);
				OUT_E2E_ETH_RESET = new EnumEntry (157, "OUT_E2E_ETH_RESET", values, Definition);
				values.Add (OUT_E2E_ETH_RESET);
				OUT_E2E_DUMMY = new EnumEntry (158, "OUT_E2E_DUMMY", values, Definition);
				values.Add (OUT_E2E_DUMMY);
				INP_E2E_POS_CAP0 = new EnumEntry (159, "INP_E2E_POS_CAP0", values, Definition);
				values.Add (INP_E2E_POS_CAP0);
				INP_E2E_POS_CAP1 = new EnumEntry (160, "INP_E2E_POS_CAP1", values, Definition);
				values.Add (INP_E2E_POS_CAP1);
				INP_E2E_SW_DECREASE = new EnumEntry (161, "INP_E2E_SW_DECREASE", values, Definition);
				values.Add (INP_E2E_SW_DECREASE);
				INP_E2E_SW_SET = new EnumEntry (162, "INP_E2E_SW_SET", values, Definition);
				values.Add (INP_E2E_SW_SET);
				INP_E2E_SW_INCREASE = new EnumEntry (163, "INP_E2E_SW_INCREASE", values, Definition);
				values.Add (INP_E2E_SW_INCREASE);
				INP_E2E_PWM_ERROR_A = new EnumEntry (164, "INP_E2E_PWM_ERROR_A", values, Definition);
				values.Add (INP_E2E_PWM_ERROR_A);
				INP_E2E_PWM_ERROR_B = new EnumEntry (165, "INP_E2E_PWM_ERROR_B", values, Definition);
				values.Add (INP_E2E_PWM_ERROR_B);
				INP_E2E_ETH_IRQ = new EnumEntry (166, "INP_E2E_ETH_IRQ", values, Definition);
				values.Add (INP_E2E_ETH_IRQ);
				INP_E2E_ETH_DETECTION = new EnumEntry (167, "INP_E2E_ETH_DETECTION", values, Definition);
				values.Add (INP_E2E_ETH_DETECTION);
				// Last entry, number 168. After it is added the list holds 169 entries. Any new
				// channel should get 169 and be added after this line, so existing numbers stay
				// the same.
				INP_E2E_IO_EXP_IRQ = new EnumEntry (168, "INP_E2E_IO_EXP_IRQ", values, Definition);
				values.Add (INP_E2E_IO_EXP_IRQ);
			}
		}
	}
}
