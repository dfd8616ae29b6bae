/*
 * Declares, inside RecordT, the read-only interfaces through which callers reach the sub-groups of
 * a record: its basic motion data, its limits, its set messages and its set sequence. Each
 * interface exposes only getters for child variables. Each one ends with GetVar, which returns the
 * concrete class, so a caller holding the interface can reach members the interface does not list.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;

	using Zallevia.TORNETOR.PlugInBase;
	using Zallevia.TORNETOR.PlugInBase.Drives;

	using Motor = Zallevia.TORNETOR.PlugInBase.Drives.MotorVarsT;

	public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
	{
		public partial class RecordT : GenBaseComplexVar, IRecordT
		{
			/// <summary>
			/// MaximumOffset is the only plain DoubleVar in this interface; every other member has
			/// its own dedicated type.
			/// </summary>
			public interface IBasicDataT
			{
				RecordStartConditionsT StartCondition { get; }
				TypeVelocityRecordLimitedT Velocity { get; }
				TypeAccelerationRecordLimitedT Acceleration { get; }
				TypeDecelerationRecordLimitedT Deceleration { get; }
				TypeSmoothingRecordLimitedT SmoothingAcceleration { get; }
				TypeSmoothingRecordLimitedT SmoothingDeceleration { get; }
				TypeForceRecordLimitedT MaximumForce { get; }
				TypePositionRecordMaximumDistanceLimitedT MaximumDistance { get; }
				DoubleVar MaximumOffset { get; }
				TypeMassRecordLimitedT ExtraLoad { get; }
				TypeTorqueFeedForwardRecordLimitedT TorqueFeedForward { get; }
				BasicDataT GetVar();
			} // interface IBasicDataT

			/// <summary>
			/// EndVelocity and Acceleration are typed by the nested interfaces of LimitsT, so
			/// callers reach the bounds without seeing the concrete classes.
			/// </summary>
			public interface ILimitsT
			{
				LimitsT.IEndVelocityT EndVelocity { get; }
				LimitsT.IAccelerationT Acceleration { get; }
				LimitsT GetVar();
			} // interface ILimitsT

			public interface ISetMessagesT
			{
				SetMessagesT.IPositionT Position { get; }
				SetMessagesT.IVelocityT Velocity { get; }
				SetMessagesT.ITimeT Time { get; }
				SetMessagesT.IForceT Force { get; }
				SetMessagesT GetVar();
			} // interface ISetMessagesT

			/// <summary>
			/// FollowingSet and FollowingSetDefault share one type, so callers must choose between
			/// them by property name.
			/// </summary>
			public interface ISetSequenceT
			{
				SetSequenceConditionsT Condition { get; }
				TypeTimeRecordLimitedT StartDelay { get; }
				BoolVar MCVisible { get; }
				TypeEndVelocityRecordLimitedT EndVelocity { get; }
				TypeFollowingSetLimitedT FollowingSet { get; }
				TypeFollowingSetLimitedT FollowingSetDefault { get; }
				SetSequenceT GetVar();
			} // interface ISetSequenceT
		} // class RecordT
	} // class CMMOSTVarsT
}
