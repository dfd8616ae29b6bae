/*
 * Defines a saved integer editor variable selecting which numeric quantity a trace records, from
 * thirty-four named entries. The name-based constructor is the only place the entry list is built.
 * The two copy constructors hand their source to IntVar and add nothing. Value and IntValue are
 * two views of one base integer: Value casts it to TraceNumericDataEnum, and IntValue passes it
 * through as a plain int. Reading either after writing the other therefore gives the same number.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// TraceNumericDataT
	/// <summary>
	/// Select numerical variables for the trace.
	/// </summary>
	// ----------------------------------------
	// Enum_TraceNumericData_Inactive (0)
	// Enum_TraceNumericData_PositionActualM1 (16791552)
	// Enum_TraceNumericData_PositionActualM2 (16791553)
	// Enum_TraceNumericData_PositionSetpointM1 (16792576)
	// Enum_TraceNumericData_PositionSetpointM2 (16792577)
	// Enum_TraceNumericData_FollowingErrorM1 (16801792)
	// Enum_TraceNumericData_FollowingErrorM2 (16801793)
	// Enum_TraceNumericData_PositionActualX (16854784)
	// Enum_TraceNumericData_PositionActualY (16854785)
	// Enum_TraceNumericData_PositionSetpointX (16855040)
	// Enum_TraceNumericData_PositionSetpointY (16855041)
	// Enum_TraceNumericData_VelocityActualM1 (16791808)
	// Enum_TraceNumericData_VelocityActualM2 (16791809)
	// Enum_TraceNumericData_VelocitySetpointM1 (16792832)
	// Enum_TraceNumericData_VelocitySetpointM2 (16792833)
	// Enum_TraceNumericData_DeviationVelocityM1 (16802048)
	// Enum_TraceNumericData_DeviationVelocityM2 (16802049)
	// Enum_TraceNumericData_VelocitySetpointTrajectoryGeneratorM1 (16870912)
	// Enum_TraceNumericData_VelocitySetpointTrajectoryGeneratorM2 (16870913)
	// Enum_TraceNumericData_AccelerationSetpointM1 (16795648)
	// Enum_TraceNumericData_AccelerationSetpointM2 (16795649)
	// Enum_TraceNumericData_MotorCurrentActualM1 (16792064)
	// Enum_TraceNumericData_MotorCurrentActualM2 (16792065)
	// Enum_TraceNumericData_MotorCurrentSetpointM1 (16793088)
	// Enum_TraceNumericData_MotorCurrentSetpointM2 (16793089)
	// Enum_TraceNumericData_DeviationMotorCurrentM1 (16802304)
	// Enum_TraceNumericData_DeviationMotorCurrentM2 (16802305)
	// Enum_TraceNumericData_PowerStageTemperature (16794112)
	// Enum_TraceNumericData_RecordNumberActual (16813312)
	// Enum_TraceNumericData_RecordNumberSetpoint (16785152)
	// Enum_TraceNumericData_ErrorActual (16826112)
	// Enum_TraceNumericData_WarningActual (16831744)
	// Enum_TraceNumericData_I2TLevel (16850688)
	// Enum_TraceNumericData_OperationMode (16808192)
	// ----------------------------------------
	public class TraceNumericDataT :  IntVar
	{
		/// <summary>
		/// Inactive is 0, and every other value lies between 16785152 and 16870913. Twenty-six
		/// entries form thirteen pairs, eleven M1/M2 pairs and two X/Y pairs, in which the second
		/// number is always the first plus one. For example, PositionActualM1 is 16791552 and
		/// PositionActualM2 is 16791553. The remaining seven entries, from PowerStageTemperature to
		/// OperationMode, stand alone. Entries are grouped by quantity, not by number.
		/// RecordNumberSetpoint, 16785152, is the smallest nonzero value yet is added near the end.
		/// </summary>
		public TraceNumericDataT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// Enum_TraceNumericData_Inactive (0)
			enumEntries.Add( "Enum_TraceNumericData_Inactive", 0 );
			// Enum_TraceNumericData_PositionActualM1 (16791552)
			enumEntries.Add( "Enum_TraceNumericData_PositionActualM1", 16791552 );
			// Enum_TraceNumericData_PositionActualM2 (16791553)
			enumEntries.Add( "Enum_TraceNumericData_PositionActualM2", 16791553 );
			// Enum_TraceNumericData_PositionSetpointM1 (16792576)
			enumEntries.Add( "Enum_TraceNumericData_PositionSetpointM1", 16792576 );
			// Enum_TraceNumericData_PositionSetpointM2 (16792577)
			enumEntries.Add( "Enum_TraceNumericData_PositionSetpointM2", 16792577 );
			// Enum_TraceNumericData_FollowingErrorM1 (16801792)
			enumEntries.Add( "Enum_TraceNumericData_FollowingErrorM1", 16801792 );
			// Enum_TraceNumericData_FollowingErrorM2 (16801793)
			enumEntries.Add( "Enum_TraceNumericData_FollowingErrorM2", 16801793 );
			// Enum_TraceNumericData_PositionActualX (16854784)
			enumEntries.Add( "Enum_TraceNumericData_PositionActualX", 16854784 );
			// Enum_TraceNumericData_PositionActualY (16854785)
			enumEntries.Add( "Enum_TraceNumericData_PositionActualY", 16854785 );
			// Enum_TraceNumericData_PositionSetpointX (16855040)
			enumEntries.Add( "Enum_TraceNumericData_PositionSetpointX", 16855040 );
			// Enum_TraceNumericData_PositionSetpointY (16855041)
			enumEntries.Add( "Enum_TraceNumericData_PositionSetpointY", 16855041 );
			// Enum_TraceNumericData_VelocityActualM1 (16791808)
			enumEntries.Add( "Enum_TraceNumericData_VelocityActualM1", 16791808 );
			// Enum_TraceNumericData_VelocityActualM2 (16791809)
			enumEntries.Add( "Enum_TraceNumericData_VelocityActualM2", 16791809 );
			// Enum_TraceNumericData_VelocitySetpointM1 (16792832)
			enumEntries.Add( "Enum_TraceNumericData_VelocitySetpointM1", 16792832 );
			// Enum_TraceNumericData_VelocitySetpointM2 (16792833)
			enumEntries.Add( "Enum_TraceNumericData_VelocitySetpointM2", 16792833 );
			// Enum_TraceNumericData_DeviationVelocityM1 (16802048)
			enumEntries.Add( "Enum_TraceNumericData_DeviationVelocityM1", 16802048 );
			// Enum_TraceNumericData_DeviationVelocityM2 (16802049)
			enumEntries.Add( "Enum_TraceNumericData_DeviationVelocityM2", 16802049 );
			// Enum_TraceNumericData_VelocitySetpointTrajectoryGeneratorM1 (16870912)
			enumEntries.Add( "Enum_TraceNumericData_VelocitySetpointTrajectoryGeneratorM1", 16870912 );
			// Enum_TraceNumericData_VelocitySetpointTrajectoryGeneratorM2 (16870913)
			enumEntries.Add( "Enum_TraceNumericData_VelocitySetpointTrajectoryGeneratorM2", 16870913 );
			// Enum_TraceNumericData_AccelerationSetpointM1 (16795648)
			enumEntries.Add( "Enum_TraceNumericData_AccelerationSetpointM1", 16795648 );
			// Enum_TraceNumericData_AccelerationSetpointM2 (16795649)
			enumEntries.Add( "Enum_TraceNumericData_AccelerationSetpointM2", 16795649 );
			// Enum_TraceNumericData_MotorCurrentActualM1 (16792064)
			enumEntries.Add( "Enum_TraceNumericData_MotorCurrentActualM1", 16792064 );
			// Enum_TraceNumericData_MotorCurrentActualM2 (16792065)
			enumEntries.Add( "Enum_TraceNumericData_MotorCurrentActualM2", 16792065 );
			// Enum_TraceNumericData_MotorCurrentSetpointM1 (16793088)
			enumEntries.Add( "Enum_TraceNumericData_MotorCurrentSetpointM1", 16793088 );
			// Enum_TraceNumericData_MotorCurrentSetpointM2 (16793089)
			enumEntries.Add( "Enum_TraceNumericData_MotorCurrentSetpointM2", 16793089 );
			// Enum_TraceNumericData_DeviationMotorCurrentM1 (16802304)
			enumEntries.Add( "Enum_TraceNumericData_DeviationMotorCurrentM1", 16802304 );
			// Enum_TraceNumericData_DeviationMotorCurrentM2 (16802305)
			enumEntries.Add( "Enum_TraceNumericData_DeviationMotorCurrentM2", 16802305 );
			// Enum_TraceNumericData_PowerStageTemperature (16794112)
			enumEntries.Add( "Enum_TraceNumericData_PowerStageTemperature", 16794112 );
			// Enum_TraceNumericData_RecordNumberActual (16813312)
			enumEntries.Add( "Enum_TraceNumericData_RecordNumberActual", 16813312 );
			// Enum_TraceNumericData_RecordNumberSetpoint (16785152)
			enumEntries.Add( "Enum_TraceNumericData_RecordNumberSetpoint", 16785152 );
			// Enum_TraceNumericData_ErrorActual (16826112)
			enumEntries.Add( "Enum_TraceNumericData_ErrorActual", 16826112 );
			// Enum_TraceNumericData_WarningActual (16831744)
			enumEntries.Add( "Enum_TraceNumericData_WarningActual", 16831744 );
			// Enum_TraceNumericData_I2TLevel (16850688)
			enumEntries.Add( "Enum_TraceNumericData_I2TLevel", 16850688 );
			// Enum_TraceNumericData_OperationMode (16808192)
			enumEntries.Add( "Enum_TraceNumericData_OperationMode", 16808192 );
			// After this assignment all thirty-four numbers are distinct, so each maps to exactly
			// one name. No default is written, so a new variable starts from whatever IntVar
			// provides, not from Inactive.
			EnumEntries = enumEntries;
		}
		
		/// <summary>
		/// Hands the source to IntVar; this type keeps no fields of its own to copy.
		/// </summary>
		public TraceNumericDataT( TraceNumericDataT source ): base( source )
		{
		}
		
		/// <summary>
		/// Forwards both flags unchanged; what beginInit and excludeExpressions do is up to IntVar.
		/// </summary>
		protected TraceNumericDataT( TraceNumericDataT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		/// <summary>
		/// Declared with new, so it hides rather than overrides the base Value. A caller holding
		/// the object as an IntVar gets the untyped base property instead.
		/// </summary>
		public new TraceNumericDataEnum Value
		{
			get
			{
				// The cast does not check the stored number against the thirty-four entries, so an
				// unlisted code still comes back as a TraceNumericDataEnum value.
				return (TraceNumericDataEnum)base.Value;
			}
			set
			{
				// Stores the enum's underlying number; whether that number is one of the listed
				// entries depends on the enum member passed in.
				base.Value = (int)value;
			}
		}
		
		/// <summary>
		/// Lets callers write a raw code such as 16854785 directly, for example when it was read as
		/// a number rather than as an enum.
		/// </summary>
		public int IntValue
		{
			get
			{
				// Returns the same base integer that Value casts, with no mapping in between.
				return (int)base.Value;
			}
			set
			{
				// Writes without checking against the entry list, just as the typed setter does.
				base.Value = value;
			}
		}
	}
}
