using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
	/// <summary>
	/// Helper class to get to Addresses by their name in code
	/// </summary>
	public static partial class ParameterAddresses
	{
		/// <summary>
		/// BUFFER_MODE (UINT16)
		/// </summary>
		public static ParameterAddress P1_112415990_0_0
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 112415990, 0, 0);
			}
		}

		/// <summary>
		/// TRANSITION_MODE (UINT16)
		/// </summary>
		public static ParameterAddress P1_112415991_0_0
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 112415991, 0, 0);
			}
		}

		/// <summary>
		/// Buffer mode (UINT08)
		/// </summary>
		public static ParameterAddress P1_112416000_0_0
		{
			get
			{
				return new ParameterAddress("UINT08", 1, 112416000, 0, 0);
			}
		}

		/// <summary>
		/// Buffer mode movement active (BOOL)
		/// </summary>
		public static ParameterAddress P1_112416150_0_0
		{
			get
			{
				return new ParameterAddress("BOOL", 1, 112416150, 0, 0);
			}
		}

		/// <summary>
		/// BUFFER_MODE (UINT16)
		/// </summary>
		public static ParameterAddress P1_112416990_0_0
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 112416990, 0, 0);
			}
		}

		/// <summary>
		/// PDAC1State (PDAC1State)
		/// </summary>
		public static ParameterAddress P1_11280501_0_0
		{
			get
			{
				return new ParameterAddress("PDAC1State", 1, 11280501, 0, 0);
			}
		}

		/// <summary>
		/// PDAC1SetPositionSetpoint (Unit: mm) (FLOAT32)
		/// </summary>
		public static ParameterAddress P1_11280503_0_0
		{
			get
			{
				return new ParameterAddress("FLOAT32", 1, 11280503, 0, 0);
			}
		}

		/// <summary>
		/// PDAC1SetVelocitySetpoint (Unit: mm/s) (FLOAT32)
		/// </summary>
		public static ParameterAddress P1_11280504_0_0
		{
			get
			{
				return new ParameterAddress("FLOAT32", 1, 11280504, 0, 0);
			}
		}

		/// <summary>
		/// PDAC1SetForceSetpoint (Unit: N) (FLOAT32)
		/// </summary>
		public static ParameterAddress P1_11280505_0_0
		{
			get
			{
				return new ParameterAddress("FLOAT32", 1, 11280505, 0, 0);
			}
		}

		/// <summary>
		/// PDAC3State (PDAC3State)
		/// </summary>
		public static ParameterAddress P1_11280601_0_0
		{
			get
			{
				return new ParameterAddress("PDAC3State", 1, 11280601, 0, 0);
			}
		}

		/// <summary>
		/// Jogging Direction (SINT64)
		/// </summary>
		public static ParameterAddress P1_11280609_0_0
		{
			get
			{
				return new ParameterAddress("SINT64", 1, 11280609, 0, 0);
			}
		}

		/// <summary>
		/// Jog state of selected Jog interface from 1 for Jog1 to 6 for Jog6 (UINT16)
		/// </summary>
		public static ParameterAddress P1_11280610_0_0
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 11280610, 0, 0);
			}
		}

		/// <summary>
		/// PDAC4State (PDAC4State)
		/// </summary>
		public static ParameterAddress P1_11280531_0_0
		{
			get
			{
				return new ParameterAddress("PDAC4State", 1, 11280531, 0, 0);
			}
		}

		/// <summary>
		/// PDAC4SetVelocitySetpoint (Unit: mm/s) (FLOAT32)
		/// </summary>
		public static ParameterAddress P1_11280533_0_0
		{
			get
			{
				return new ParameterAddress("FLOAT32", 1, 11280533, 0, 0);
			}
		}

		/// <summary>
		/// DIRECT_MODE (BOOL)
		/// </summary>
		public static ParameterAddress P1_112417000_0_0
		{
			get
			{
				return new ParameterAddress("BOOL", 1, 112417000, 0, 0);
			}
		}

		/// <summary>
		/// DIRECT_DIRECTION (PDPositioningDirection)
		/// </summary>
		public static ParameterAddress P1_112417010_0_0
		{
			get
			{
				return new ParameterAddress("PDPositioningDirection", 1, 112417010, 0, 0);
			}
		}

		/// <summary>
		/// DIRECT_MODE_PROFILE (UINT16)
		/// </summary>
		public static ParameterAddress P1_112417990_0_0
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 112417990, 0, 0);
			}
		}

		/// <summary>
		/// DIRECT_MODE_SUB_CODE (UINT16)
		/// </summary>
		public static ParameterAddress P1_112417991_0_0
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 112417991, 0, 0);
			}
		}

		/// <summary>
		/// MC_CP_BrakeProcedure.mode (UINT08)
		/// </summary>
		public static ParameterAddress P1_4242_0_0
		{
			get
			{
				return new ParameterAddress("UINT08", 1, 4242, 0, 0);
			}
		}

		/// <summary>
		/// MC_CP_BrakeProcedure.issue (UINT16)
		/// </summary>
		public static ParameterAddress P1_4243_0_0
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 4243, 0, 0);
			}
		}

		/// <summary>
		/// BEGIN_JERK (SINT32)
		/// </summary>
		public static ParameterAddress P1_1129990_0_0
		{
			get
			{
				return new ParameterAddress("SINT32", 1, 1129990, 0, 0);
			}
		}

		/// <summary>
		/// BEGIN_ACCELERATION (SINT32)
		/// </summary>
		public static ParameterAddress P1_1127990_0_0
		{
			get
			{
				return new ParameterAddress("SINT32", 1, 1127990, 0, 0);
			}
		}

		/// <summary>
		/// BEGIN_VELOCITY (SINT16)
		/// </summary>
		public static ParameterAddress P1_1126990_0_0
		{
			get
			{
				return new ParameterAddress("SINT16", 1, 1126990, 0, 0);
			}
		}

		/// <summary>
		/// PDAC1SetAccelerationSetpoint (Unit: mm/s²) (FLOAT32)
		/// </summary>
		public static ParameterAddress P1_11280402_0_0
		{
			get
			{
				return new ParameterAddress("FLOAT32", 1, 11280402, 0, 0);
			}
		}

		/// <summary>
		/// PDAC1SetDecelerationSetpoint (Unit: mm/s²) (FLOAT32)
		/// </summary>
		public static ParameterAddress P1_11280403_0_0
		{
			get
			{
				return new ParameterAddress("FLOAT32", 1, 11280403, 0, 0);
			}
		}

		/// <summary>
		/// PDAC1SetJerkSetpoint (Unit: mm/s³) (FLOAT32)
		/// </summary>
		public static ParameterAddress P1_11280404_0_0
		{
			get
			{
				return new ParameterAddress("FLOAT32", 1, 11280404, 0, 0);
			}
		}

		/// <summary>
		/// PDAC1SetStartForceSetpoint (Unit: N) (FLOAT32)
		/// </summary>
		public static ParameterAddress P1_11280405_0_0
		{
			get
			{
				return new ParameterAddress("FLOAT32", 1, 11280405, 0, 0);
			}
		}

		/// <summary>
		/// PDAC1SetEndForceSetpoint (Unit: N) (FLOAT32)
		/// </summary>
		public static ParameterAddress P1_11280406_0_0
		{
			get
			{
				return new ParameterAddress("FLOAT32", 1, 11280406, 0, 0);
			}
		}

		/// <summary>
		/// PDAC3JogAcceleration (Unit: (mm/s²)) (FLOAT32)
		/// </summary>
		public static ParameterAddress P1_11280701_0_0
		{
			get
			{
				return new ParameterAddress("FLOAT32", 1, 11280701, 0, 0);
			}
		}

		/// <summary>
		/// PDAC3JogDeceleration (Unit: (mm/s²)) (FLOAT32)
		/// </summary>
		public static ParameterAddress P1_11280702_0_0
		{
			get
			{
				return new ParameterAddress("FLOAT32", 1, 11280702, 0, 0);
			}
		}

		/// <summary>
		/// PDAC3JogJerk (Unit: (mm/s³)) (FLOAT32)
		/// </summary>
		public static ParameterAddress P1_11280703_0_0
		{
			get
			{
				return new ParameterAddress("FLOAT32", 1, 11280703, 0, 0);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_MAXVELOCITY (UINT16)
		/// </summary>
		public static ParameterAddress P1_24124_0_0
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 24124, 0, 0);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_STOPVELOCITY (UINT16)
		/// </summary>
		public static ParameterAddress P1_24124_0_1
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 24124, 0, 1);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_BOOST_CURRENT (UINT16)
		/// </summary>
		public static ParameterAddress P1_24124_0_2
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 24124, 0, 2);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_HOLDING_CURRENT (UINT16)
		/// </summary>
		public static ParameterAddress P1_24124_0_3
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 24124, 0, 3);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_BOOST_CURRENT_RATIO (UINT16)
		/// </summary>
		public static ParameterAddress P1_24124_0_4
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 24124, 0, 4);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_MOVING_TIME_OUT (UINT16)
		/// </summary>
		public static ParameterAddress P1_24124_0_5
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 24124, 0, 5);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_RAMP_TIME (UINT16)
		/// </summary>
		public static ParameterAddress P1_24124_0_6
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 24124, 0, 6);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_SWITCH_OFF_TIME (UINT16)
		/// </summary>
		public static ParameterAddress P1_24124_0_7
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 24124, 0, 7);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_DIRECTION (UINT16)
		/// </summary>
		public static ParameterAddress P1_24125_0_0
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 24125, 0, 0);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_DELTA_T (UINT16)
		/// </summary>
		public static ParameterAddress P1_24125_0_1
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 24125, 0, 1);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_TIME_LOCK_TIME (UINT16)
		/// </summary>
		public static ParameterAddress P1_24125_0_2
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 24125, 0, 2);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_TIME_LOCK_NEGDIR (UINT16)
		/// </summary>
		public static ParameterAddress P1_24125_0_3
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 24125, 0, 3);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_TIME_STOP_SWITCH_IN_RANGE (UINT16)
		/// </summary>
		public static ParameterAddress P1_24125_0_4
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 24125, 0, 4);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_MOVING_TIME_OUT_NO_HOME_FOUND (UINT16)
		/// </summary>
		public static ParameterAddress P1_24125_0_5
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 24125, 0, 5);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_POS_DIS_WITH_STOPSIGNAL (UINT16)
		/// </summary>
		public static ParameterAddress P1_24126_0_0
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 24126, 0, 0);
			}
		}

		/// <summary>
		/// MC_CP_STEPPR_MOT_POSITIVE_ENC_DIRECTION (UINT16)
		/// </summary>
		public static ParameterAddress P1_24126_0_1
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 24126, 0, 1);
			}
		}

		/// <summary>
		/// MC_CP_STEPPR_MOT_MIN_POSITION_DIS (UINT16)
		/// </summary>
		public static ParameterAddress P1_11280004_0_0
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 11280004, 0, 0);
			}
		}

		/// <summary>
		/// MC_CP_STEPPR_MOT_MAX_POSITION_DIS (UINT16)
		/// </summary>
		public static ParameterAddress P1_11280004_0_1
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 11280004, 0, 1);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_1 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_0
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 0);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_2 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_1
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 1);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_3 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_2
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 2);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_4 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_3
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 3);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_5 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_4
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 4);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_6 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_5
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 5);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_7 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_6
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 6);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_8 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_7
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 7);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_9 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_8
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 8);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_10 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_9
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 9);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_11 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_10
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 10);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_12 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_11
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 11);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_13 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_12
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 12);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_14 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_13
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 13);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_15 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_14
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 14);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_16 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_15
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 15);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_17 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_16
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 16);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_18 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_17
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 17);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_19 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_18
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 18);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_20 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_19
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 19);
			}
		}

		/// <summary>
		/// MC_CP_STEPPER_MOTOR_USER_PARAMETER_21 (UINT32)
		/// </summary>
		public static ParameterAddress P1_231243_0_20
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 231243, 0, 20);
			}
		}

		/// <summary>
		/// MC_QC_Config_Information.mode (UINT08)
		/// </summary>
		public static ParameterAddress P1_1149000_0_0
		{
			get
			{
				return new ParameterAddress("UINT08", 1, 1149000, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Config_Information.errorReaction (UINT08)
		/// </summary>
		public static ParameterAddress P1_1149040_0_0
		{
			get
			{
				return new ParameterAddress("UINT08", 1, 1149040, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Config_Information.limitMotion (BOOL)
		/// </summary>
		public static ParameterAddress P1_1149070_0_0
		{
			get
			{
				return new ParameterAddress("BOOL", 1, 1149070, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Config_Information.jigWeightComp (BOOL)
		/// </summary>
		public static ParameterAddress P1_1149110_0_0
		{
			get
			{
				return new ParameterAddress("BOOL", 1, 1149110, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Config_Information.allowInClampInCharge (BOOL)
		/// </summary>
		public static ParameterAddress P1_1149120_0_0
		{
			get
			{
				return new ParameterAddress("BOOL", 1, 1149120, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Config_Information.allowInClampWithoutFloor (BOOL)
		/// </summary>
		public static ParameterAddress P1_1149130_0_0
		{
			get
			{
				return new ParameterAddress("BOOL", 1, 1149130, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Config_Information.allowInClampInOtherState (BOOL)
		/// </summary>
		public static ParameterAddress P1_1149140_0_0
		{
			get
			{
				return new ParameterAddress("BOOL", 1, 1149140, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Config_Information.allowInClampPositionFilterMode (BOOL)
		/// </summary>
		public static ParameterAddress P1_1149150_0_0
		{
			get
			{
				return new ParameterAddress("BOOL", 1, 1149150, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Config_Information.filterLength (UINT16)
		/// </summary>
		public static ParameterAddress P1_1149990_0_0
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 1149990, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Config_Information.jigWeightLoadCell (UINT16)
		/// </summary>
		public static ParameterAddress P1_1149991_0_0
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 1149991, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Input_Scaling.mode (UINT08)
		/// </summary>
		public static ParameterAddress P1_1143000_0_0
		{
			get
			{
				return new ParameterAddress("UINT08", 1, 1143000, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Input_Scaling.scalingType (UINT08)
		/// </summary>
		public static ParameterAddress P1_1143040_0_0
		{
			get
			{
				return new ParameterAddress("UINT08", 1, 1143040, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Input_Scaling.applyToOffset (BOOL)
		/// </summary>
		public static ParameterAddress P1_1143080_0_0
		{
			get
			{
				return new ParameterAddress("BOOL", 1, 1143080, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Input_Scaling.applyToInClamp (BOOL)
		/// </summary>
		public static ParameterAddress P1_1143090_0_0
		{
			get
			{
				return new ParameterAddress("BOOL", 1, 1143090, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Input_Scaling.applyToJigWeightComp (BOOL)
		/// </summary>
		public static ParameterAddress P1_1143110_0_0
		{
			get
			{
				return new ParameterAddress("BOOL", 1, 1143110, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Input_Scaling.applyToWindowMonit (BOOL)
		/// </summary>
		public static ParameterAddress P1_1143120_0_0
		{
			get
			{
				return new ParameterAddress("BOOL", 1, 1143120, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Input_Scaling.applyToJamMonit (BOOL)
		/// </summary>
		public static ParameterAddress P1_1143130_0_0
		{
			get
			{
				return new ParameterAddress("BOOL", 1, 1143130, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Input_Scaling.applyToFilter (BOOL)
		/// </summary>
		public static ParameterAddress P1_1143140_0_0
		{
			get
			{
				return new ParameterAddress("BOOL", 1, 1143140, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Input_Scaling.applyToClickReset (BOOL)
		/// </summary>
		public static ParameterAddress P1_1143150_0_0
		{
			get
			{
				return new ParameterAddress("BOOL", 1, 1143150, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Input_Scaling.scaledMean (UINT16)
		/// </summary>
		public static ParameterAddress P1_1143990_0_0
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 1143990, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Input_Scaling.digitMean (UINT32)
		/// </summary>
		public static ParameterAddress P1_1142990_0_0
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 1142990, 0, 0);
			}
		}

		/// <summary>
		/// MC_QC_Input_Scaling.mechanicalSpringConstant (UINT32)
		/// </summary>
		public static ParameterAddress P1_1141990_0_0
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 1141990, 0, 0);
			}
		}

		/// <summary>
		/// MC_INPUT_SCALING_CONFIGURATION.ScalingType (UINT08)
		/// </summary>
		public static ParameterAddress P1_66003_0_0
		{
			get
			{
				return new ParameterAddress("UINT08", 1, 66003, 0, 0);
			}
		}

		/// <summary>
		/// MC_INPUT_SCALING_CONFIGURATION.ForceErrorWindow (UINT16)
		/// </summary>
		public static ParameterAddress P1_66008_0_0
		{
			get
			{
				return new ParameterAddress("UINT16", 1, 66008, 0, 0);
			}
		}

		/// <summary>
		/// MC_INPUT_SCALING_CONFIGURATION.LC_DigitalMeanValue (UINT32)
		/// </summary>
		public static ParameterAddress P1_66009_0_0
		{
			get
			{
				return new ParameterAddress("UINT32", 1, 66009, 0, 0);
			}
		}

		/// <summary>
		/// MC_INPUT_SCALING_CONFIGURATION.ApplyToActivatedJigWeightComp (SINT08)
		/// </summary>
		public static ParameterAddress P1_66010_0_0
		{
			get
			{
				return new ParameterAddress("SINT08", 1, 66010, 0, 0);
			}
		}

		/// <summary>
		/// MC_INPUT_SCALING_CONFIGURATION.RangeOfMeasurement (SINT16)
		/// </summary>
		public static ParameterAddress P1_66012_0_0
		{
			get
			{
				return new ParameterAddress("SINT16", 1, 66012, 0, 0);
			}
		}

		/// <summary>
		/// MC_INPUT_SCALING_CONFIGURATION.LC_MechanicalSpringConstant (SINT32)
		/// </summary>
		public static ParameterAddress P1_66013_0_0
		{
			get
			{
				return new ParameterAddress("SINT32", 1, 66013, 0, 0);
			}
		}
	}
}
