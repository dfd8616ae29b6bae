namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
	#region namespace -> imports


	using Zallevia.Common;
	using Zallevia.EditorSDK;
	using Zallevia.EditorSDK.Data;
	using Zallevia.EditorSDK.Data.Comm;
	using Zallevia.EditorSDK.Data.Comm.Ports;
	using Zallevia.EditorSDK.Data.Comm.Protocols;
	using Zallevia.TORNETOR.Interfaces.PlugInInterface;
    using Zallevia.TORNETOR.Interfaces.PlugInInterface.Data;
	using Zallevia.TORNETOR.Interfaces.PlugInInterface.Files.StarterKit;
	using Zallevia.TORNETOR.PlugInBase;
	using Zallevia.TORNETOR.PlugInBase.Drives;
	using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;

	#endregion

//--BEGIN CLASS CMXHVarsT
	
/// <summary>
/// CMXH variables
/// </summary>
public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
{
	
//--BEGIN CLASS CmmoBaseT
	
/// <summary>
/// Defines the variables for the entire drive application stored in the drive.
/// </summary>
/// <remarks>For detailed description refer to table <b>cmmo-base-var</b> in IEH <b>ftpl_s2_ccd</b>.</remarks>
public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT{

		#region Runtime

//--BEGIN CLASS RuntimeT
	
/// <summary>
/// Defines the configuration of the controller that are available during runtime.
/// </summary>
/// <remarks>For detailed description refer to table <b>cmmo-runtime</b> in IEH <b>ftpl_s2_ccd</b>.</remarks>
public partial class RuntimeT : GenBaseComplexVar, CmmoBaseT.IRuntimeT{

		#region Limits

//--BEGIN CLASS LimitsT
	
/// <summary>
/// Defines the limitations of a motion task.
/// </summary>
/// <remarks>For detailed description refer to table <b>cmmo-runtime-limits</b> in IEH <b>ftpl_s2_ccd</b>.</remarks>
public partial class LimitsT : GenBaseComplexVar, RuntimeT.ILimitsT{

			#region Time

//--BEGIN CLASS TimeT
	
/// <summary>
/// Defines the timeout limitations of the controller.
/// </summary>
/// <remarks>For detailed description refer to table <b>cmmo-runtime-limits-time</b> in IEH <b>ftpl_s2_ccd</b>.</remarks>
public partial class TimeT : GenBaseComplexVar, LimitsT.ITimeT{

	#region members

			/// <summary>
		/// Minimum value
		/// </summary>
		/// <remarks>Use this member to retrieve the minimum value</remarks>
		private TypeTimeT minimum;
	

			/// <summary>
		/// Maximum value
		/// </summary>
		/// <remarks>Use this member to retrieve the maximum value</remarks>
		private TypeTimeT maximum;

			/// <summary>
		/// Defines the time constant used for filtering the actual velocity of all motion modes.
		/// </summary>
		/// <remarks>Use this member to access to the instance</remarks>
		private ActualVelocityFilterT actualVelocityFilter;

			/// <summary>
		/// Defines the limits for the timeout.
		/// </summary>
		/// <remarks>Use this member to access to the instance</remarks>
		private TimeoutT timeout;

			/// <summary>
		/// Defines the limits for the communication timeout.
		/// </summary>
		/// <remarks>Use this member to access to the instance</remarks>
		private CommunicationTimeoutT communicationTimeout;

			/// <summary>
		/// Includes the trace values as sub-elements.
		/// </summary>
		/// <remarks>Use this member to access to the instance</remarks>
		private TraceT trace;

			/// <summary>
		/// Defines the time constant used for filtering.
		/// </summary>
		/// <remarks>Use this member to access to the instance</remarks>
		private TimeConstantT timeConstant;

	#endregion

		#region ActualVelocityFilter

//--BEGIN CLASS ActualVelocityFilterT
	
/// <summary>
/// Defines the time constant used for filtering the actual velocity of all motion modes.
/// </summary>
/// <remarks>For detailed description refer to table <b>cmmo-runtime-limits-time-actual-velocity-filter</b> in IEH <b>ftpl_s2_ccd</b>.</remarks>
public class ActualVelocityFilterT : GenBaseComplexVar, TimeT.IActualVelocityFilterT{

	#region members

			/// <summary>
		/// Minimum value
		/// </summary>
		/// <remarks>Use this member to retrieve the minimum value</remarks>
		private TypeTimeT minimum;
	

			/// <summary>
		/// Maximum value
		/// </summary>
		/// <remarks>Use this member to retrieve the maximum value</remarks>
		private TypeTimeT maximum;

	#endregion

	#region construction


		/// <summary>
		/// Creates number with given default values.
		/// </summary>
		public ActualVelocityFilterT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
					: base(name)
		{					
			// The save flag is set before any member is added.
			DefaultSaveData = true;

			minimum =
new TypeTimeT("Minimum", varFactory);
			this.Add(minimum);
			maximum =
new TypeTimeT("Maximum", varFactory);
			this.Add(maximum);
			
			// Default range is 1 to 65535.0. The maximum is written before the minimum here, while
			// TimeoutT writes them the other way round.
			maximum.SetValue("65535.0", null);
			minimum.SetValue("1", null);
			// Fixed is set last, after both members exist and hold their defaults.
			Fixed = true;
		}

		/// <summary>
		/// Creates number with a copy of another value.
		/// </summary>
		public ActualVelocityFilterT(ActualVelocityFilterT source) : base(source)
		{			
			// The base copy constructor copies the members, and only then can the fields be looked
			// up, so SetFields must come after it.
			SetFields();
		}

		/// <summary>
		/// Creates variable with a copy of another value.
		/// </summary>
		protected ActualVelocityFilterT(ActualVelocityFilterT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
		{
			// Same rebinding for the copy used with init and expression options; without it the
			// interface getters would return null.
			SetFields();
		}


		#endregion

	#region operations

	#region Init \ DeInit

	/// <summary>
	/// Initializes the var instance after deserialization,
	/// but before resolving expressions.
	/// </summary>
	/// <param name="calcFactory"></param>
	protected override void DoInit(CalculatorFactory calcFactory)
	{
		// Adds nothing to the base initialization; kept as the override point for work after
		// deserialization.
		base.DoInit(calcFactory);
	}

	#endregion

	#region c-tor helper

	/// <summary>
	/// Rebinds the typed fields to the copied members by name, so the getters return this
	/// instance's children and not null. "Minimum" and "Maximum" must match the names used when the
	/// members were first added.
	/// </summary>
	private void SetFields()
	{
			minimum = (TypeTimeT)Members["Minimum"];
			maximum = (TypeTimeT)Members["Maximum"];
	}

	#endregion

	#endregion


	#region IActualVelocityFilterT
	
				TypeTimeT TimeT.IActualVelocityFilterT.Minimum
				{
					get { return this.minimum; }
				}
				
				TypeTimeT TimeT.IActualVelocityFilterT.Maximum
				{
					get { return this.maximum; }
				}
				

					/// <summary>
					/// Returns this same instance, not a copy, so changes made through the result
					/// affect the live configuration.
					/// </summary>
					ActualVelocityFilterT TimeT.IActualVelocityFilterT.GetVar()
					{
						return this;
					}
	#endregion
}
//--END CLASS ActualVelocityFilterT
	
			#endregion

			#region Timeout

//--BEGIN CLASS TimeoutT
	
/// <summary>
/// Defines the limits for the timeout.
/// </summary>
/// <remarks>For detailed description refer to table <b>cmmo-runtime-limits-time-timeout</b> in IEH <b>ftpl_s2_ccd</b>.</remarks>
public class TimeoutT : GenBaseComplexVar, TimeT.ITimeoutT{

	#region members

			/// <summary>
		/// Minimum value
		/// </summary>
		/// <remarks>Use this member to retrieve the minimum value</remarks>
		private TypeTimeT minimum;
	

			/// <summary>
		/// Maximum value
		/// </summary>
		/// <remarks>Use this member to retrieve the maximum value</remarks>
		private TypeTimeT maximum;

	#endregion

	#region construction


		/// <summary>
		/// Creates number with given default values.
		/// </summary>
		public TimeoutT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
					: base(name)
		{					
			DefaultSaveData = true;

			minimum =
new TypeTimeT("Minimum", varFactory);
			this.Add(minimum);
			maximum =
new TypeTimeT("Maximum", varFactory);
			this.Add(maximum);
			
			// Default range is 1 to 65535.0, the same as the actual velocity filter.
			minimum.SetValue("1", null);
			maximum.SetValue("65535.0", null);
			Fixed = true;
		}

		/// <summary>
		/// Creates number with a copy of another value.
		/// </summary>
		public TimeoutT(TimeoutT source) : base(source)
		{			
			SetFields();
		}

		/// <summary>
		/// Creates variable with a copy of another value.
		/// </summary>
		protected TimeoutT(TimeoutT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
		{
			SetFields();
		}


		#endregion

	#region operations

	#region Init \ DeInit

	/// <summary>
	/// Initializes the var instance after deserialization,
	/// but before resolving expressions.
	/// </summary>
	/// <param name="calcFactory"></param>
	protected override void DoInit(CalculatorFactory calcFactory)
	{
		base.DoInit(calcFactory);
	}

	#endregion

	#region c-tor helper

	/// <summary>
	/// Same rebinding as in the other limit classes; the keys must stay equal to the names passed
	/// to the TypeTimeT constructors.
	/// </summary>
	private void SetFields()
	{
			minimum = (TypeTimeT)Members["Minimum"];
			maximum = (TypeTimeT)Members["Maximum"];
	}

	#endregion

	#endregion


	#region ITimeoutT
	
				TypeTimeT TimeT.ITimeoutT.Minimum
				{
					get { return this.minimum; }
				}
				
				TypeTimeT TimeT.ITimeoutT.Maximum
				{
					get { return this.maximum; }
				}
				

					TimeoutT TimeT.ITimeoutT.GetVar()
					{
						return this;
					}
	#endregion
}
//--END CLASS TimeoutT
	
			#endregion

			#region TimeConstant

//--BEGIN CLASS TimeConstantT
	
/// <summary>
/// Defines the time constant used for filtering.
/// </summary>
/// <remarks>For detailed description refer to table <b>cmmo-runtime-limits-time-time-constant</b> in IEH <b>ftpl_s2_ccd</b>.</remarks>
public class TimeConstantT : GenBaseComplexVar, TimeT.ITimeConstantT{

	#region members

			/// <summary>
		/// Minimum value
		/// </summary>
		/// <remarks>Use this member to retrieve the minimum value</remarks>
		private TypeTimeT minimum;
	

			/// <summary>
		/// Maximum value
		/// </summary>
		/// <remarks>Use this member to retrieve the maximum value</remarks>
		private TypeTimeT maximum;

	#endregion

	#region construction


		/// <summary>
		/// Creates number with given default values.
		/// </summary>
		public TimeConstantT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
					: base(name)
		{					
			DefaultSaveData = true;

			minimum =
new TypeTimeT("Minimum", varFactory);
			this.Add(minimum);
			maximum =
new TypeTimeT("Maximum", varFactory);
			this.Add(maximum);
			
			// Only the maximum is preset, to 65535.0. The minimum keeps the starting value of
			// TypeTimeT, unlike the timeout and velocity filter limits, which start at 1.
			maximum.SetValue("65535.0", null);
			Fixed = true;
		}

		/// <summary>
		/// Creates number with a copy of another value.
		/// </summary>
		public TimeConstantT(TimeConstantT source) : base(source)
		{			
			SetFields();
		}

		/// <summary>
		/// Creates variable with a copy of another value.
		/// </summary>
		protected TimeConstantT(TimeConstantT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
		{
			SetFields();
		}


		#endregion

	#region operations

	#region Init \ DeInit

	/// <summary>
	/// Initializes the var instance after deserialization,
	/// but before resolving expressions.
	/// </summary>
	/// <param name="calcFactory"></param>
	protected override void DoInit(CalculatorFactory calcFactory)
	{
		base.DoInit(calcFactory);
	}

	#endregion

	#region c-tor helper

	/// <summary>
	/// Rebinds the fields after a copy; the keys must stay equal to the names passed to the
	/// TypeTimeT constructors.
	/// </summary>
	private void SetFields()
	{
			minimum = (TypeTimeT)Members["Minimum"];
			maximum = (TypeTimeT)Members["Maximum"];
	}

	#endregion

	#endregion


	#region ITimeConstantT
	
				TypeTimeT TimeT.ITimeConstantT.Minimum
				{
					get { return this.minimum; }
				}
				
				TypeTimeT TimeT.ITimeConstantT.Maximum
				{
					get { return this.maximum; }
				}
				

					TimeConstantT TimeT.ITimeConstantT.GetVar()
					{
						return this;
					}
	#endregion
}
//--END CLASS TimeConstantT
	
			#endregion

			#region CommunicationTimeout

//--BEGIN CLASS CommunicationTimeoutT
	
/// <summary>
/// Defines the limits for the communication timeout.
/// </summary>
/// <remarks>For detailed description refer to table <b>cmmo-runtime-limits-time-communication-timeout</b> in IEH <b>ftpl_s2_ccd</b>.</remarks>
public class CommunicationTimeoutT : GenBaseComplexVar, TimeT.ICommunicationTimeoutT{

	#region members

			/// <summary>
		/// Minimum value
		/// </summary>
		/// <remarks>Use this member to retrieve the minimum value</remarks>
		private TypeTimeT minimum;
	

			/// <summary>
		/// Maximum value
		/// </summary>
		/// <remarks>Use this member to retrieve the maximum value</remarks>
		private TypeTimeT maximum;

	#endregion

	#region construction


		/// <summary>
		/// Creates number with given default values.
		/// </summary>
		public CommunicationTimeoutT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
					: base(name)
		{					
			DefaultSaveData = true;

			minimum =
new TypeTimeT("Minimum", varFactory);
			this.Add(minimum);
			maximum =
new TypeTimeT("Maximum", varFactory);
			this.Add(maximum);
			
			// The default range is 100.0 to 5000.0. This is narrower than the other timeouts and
			// is the only range here whose minimum is above 1.
			minimum.SetValue("100.0", null);
			maximum.SetValue("5000.0", null);
			Fixed = true;
		}

		/// <summary>
		/// Creates number with a copy of another value.
		/// </summary>
		public CommunicationTimeoutT(CommunicationTimeoutT source) : base(source)
		{			
			SetFields();
		}

		/// <summary>
		/// Creates variable with a copy of another value.
		/// </summary>
		protected CommunicationTimeoutT(CommunicationTimeoutT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
		{
			SetFields();
		}


		#endregion

	#region operations

	#region Init \ DeInit

	/// <summary>
	/// Initializes the var instance after deserialization,
	/// but before resolving expressions.
	/// </summary>
	/// <param name="calcFactory"></param>
	protected override void DoInit(CalculatorFactory calcFactory)
	{
		base.DoInit(calcFactory);
	}

	#endregion

	#region c-tor helper

	/// <summary>
	/// Rebinds the fields after a copy; the keys must stay equal to the names passed to the
	/// TypeTimeT constructors.
	/// </summary>
	private void SetFields()
	{
			minimum = (TypeTimeT)Members["Minimum"];
			maximum = (TypeTimeT)Members["Maximum"];
	}

	#endregion

	#endregion


	#region ICommunicationTimeoutT
	
				TypeTimeT TimeT.ICommunicationTimeoutT.Minimum
				{
					get { return this.minimum; }
				}
				
				TypeTimeT TimeT.ICommunicationTimeoutT.Maximum
				{
					get { return this.maximum; }
				}
				

					CommunicationTimeoutT TimeT.ICommunicationTimeoutT.GetVar()
					{
						return this;
					}
	#endregion
}
//--END CLASS CommunicationTimeoutT
	
			#endregion

			#region Trace

//--BEGIN CLASS TraceT
	
/// <summary>
/// Includes the next three values as sub-elements
/// </summary>
/// <remarks>For detailed description refer to table <b>cmmo-runtime-limits-time-trace</b> in IEH <b>ftpl_s2_ccd</b>.</remarks>
public class TraceT : GenBaseComplexVar, TimeT.ITraceT{

	#region members

			/// <summary>
		/// Specifies the resolution for the tracing function TSAMPLE.
		/// </summary>
		/// <remarks>Use this member to access to the instance</remarks>
		private ResolutionT resolution;

			/// <summary>
		/// Specifies the duration for the tracing function TSAMPLE.
		/// </summary>
		/// <remarks>Use this member to access to the instance</remarks>
		private DurationT duration;

			/// <summary>
		/// Specifies the delay for the tracing function TSAMPLE.
		/// </summary>
		/// <remarks>Use this member to access to the instance</remarks>
		private DelayT delay;

	#endregion

		#region Resolution

//--BEGIN CLASS ResolutionT
	
/// <summary>
/// Specifies the resolution for the tracing function TSAMPLE.
/// </summary>
/// <remarks>For detailed description refer to table <b>cmmo-runtime-limits-time-trace-resolution</b> in IEH <b>ftpl_s2_ccd</b>.</remarks>
public class ResolutionT : GenBaseComplexVar, TraceT.IResolutionT{

	#region members

			/// <summary>
		/// Minimum value
		/// </summary>
		/// <remarks>Use this member to retrieve the minimum value</remarks>
		private TypeTimeT minimum;
	

			/// <summary>
		/// Maximum value
		/// </summary>
		/// <remarks>Use this member to retrieve the maximum value</remarks>
		private TypeTimeT maximum;

	#endregion

	#region construction


		/// <summary>
		/// Creates number with given default values.
		/// </summary>
		public ResolutionT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
					: base(name)
		{					
			DefaultSaveData = true;

			minimum =
new TypeTimeT("Minimum", varFactory);
			this.Add(minimum);
			maximum =
new TypeTimeT("Maximum", varFactory);
			this.Add(maximum);
			
			// The default range is 1 to 4294967, the largest ceiling in this group.
			maximum.SetValue("4294967", null);
			minimum.SetValue("1", null);
			Fixed = true;
		}

		/// <summary>
		/// Creates number with a copy of another value.
		/// </summary>
		public ResolutionT(ResolutionT source) : base(source)
		{			
			SetFields();
		}

		/// <summary>
		/// Creates variable with a copy of another value.
		/// </summary>
		protected ResolutionT(ResolutionT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
		{
			SetFields();
		}


		#endregion

	#region operations

	#region Init \ DeInit

	/// <summary>
	/// Initializes the var instance after deserialization,
	/// but before resolving expressions.
	/// </summary>
	/// <param name="calcFactory"></param>
	protected override void DoInit(CalculatorFactory calcFactory)
	{
		base.DoInit(calcFactory);
	}

	#endregion

	#region c-tor helper

	/// <summary>
	/// Rebinds the fields after a copy; the keys must stay equal to the names passed to the
	/// TypeTimeT constructors.
	/// </summary>
	private void SetFields()
	{
			minimum = (TypeTimeT)Members["Minimum"];
			maximum = (TypeTimeT)Members["Maximum"];
	}

	#endregion

	#endregion


	#region IResolutionT
	
				TypeTimeT TraceT.IResolutionT.Minimum
				{
					get { return this.minimum; }
				}
				
				TypeTimeT TraceT.IResolutionT.Maximum
				{
					get { return this.maximum; }
				}
				

					ResolutionT TraceT.IResolutionT.GetVar()
					{
						return this;
					}
	#endregion
}
//--END CLASS ResolutionT
	
		#endregion

		#region Duration

//--BEGIN CLASS DurationT
	
/// <summary>
/// Specifies the duration for the tracing function TSAMPLE
/// </summary>
/// <remarks>For detailed description refer to table <b>cmmo-runtime-limits-time-trace-duration</b> in IEH <b>ftpl_s2_ccd</b>.</remarks>
public class DurationT : GenBaseComplexVar, TraceT.IDurationT{

	#region members

			/// <summary>
		/// Minimum value
		/// </summary>
		/// <remarks>Use this member to retrieve the minimum value</remarks>
		private TypeTimeT minimum;
	

			/// <summary>
		/// Maximum value
		/// </summary>
		/// <remarks>Use this member to retrieve the maximum value</remarks>
		private TypeTimeT maximum;

	#endregion

	#region construction


		/// <summary>
		/// Creates number with given default values.
		/// </summary>
		public DurationT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
					: base(name)
		{					
			DefaultSaveData = true;

			minimum =
new TypeTimeT("Minimum", varFactory);
			this.Add(minimum);
			maximum =
new TypeTimeT("Maximum", varFactory);
			this.Add(maximum);
			
			// The default range is 1 to 16000.
			maximum.SetValue("16000", null);
			minimum.SetValue("1", null);
			Fixed = true;
		}

		/// <summary>
		/// Creates number with a copy of another value.
		/// </summary>
		public DurationT(DurationT source) : base(source)
		{			
			SetFields();
		}

		/// <summary>
		/// Creates variable with a copy of another value.
		/// </summary>
		protected DurationT(DurationT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
		{
			SetFields();
		}


		#endregion

	#region operations

	#region Init \ DeInit

	/// <summary>
	/// Initializes the var instance after deserialization,
	/// but before resolving expressions.
	/// </summary>
	/// <param name="calcFactory"></param>
	protected override void DoInit(CalculatorFactory calcFactory)
	{
		base.DoInit(calcFactory);
	}

	#endregion

	#region c-tor helper

	/// <summary>
	/// Rebinds the fields after a copy; the keys must stay equal to the names passed to the
	/// TypeTimeT constructors.
	/// </summary>
	private void SetFields()
	{
			minimum = (TypeTimeT)Members["Minimum"];
			maximum = (TypeTimeT)Members["Maximum"];
	}

	#endregion

	#endregion


	#region IDurationT
	
				TypeTimeT TraceT.IDurationT.Minimum
				{
					get { return this.minimum; }
				}
				
				TypeTimeT TraceT.IDurationT.Maximum
				{
					get { return this.maximum; }
				}
				

					DurationT TraceT.IDurationT.GetVar()
					{
						return this;
					}
	#endregion
}
//--END CLASS DurationT
	
		#endregion

		#region Delay

//--BEGIN CLASS DelayT
	
/// <summary>
/// Specifies the delay for the tracing function TSAMPLE
/// </summary>
/// <remarks>For detailed description refer to table <b>cmmo-runtime-limits-time-trace-delay</b> in IEH <b>ftpl_s2_ccd</b>.</remarks>
public class DelayT : GenBaseComplexVar, TraceT.IDelayT{

	#region members

			/// <summary>
		/// Minimum value
		/// </summary>
		/// <remarks>Use this member to retrieve the minimum value</remarks>
		private TypeTimeT minimum;
	

			/// <summary>
		/// Maximum value
		/// </summary>
		/// <remarks>Use this member to retrieve the maximum value</remarks>
		private TypeTimeT maximum;

	#endregion

	#region construction


		/// <summary>
		/// Creates number with given default values.
		/// </summary>
		public DelayT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
					: base(name)
		{					
			DefaultSaveData = true;

			minimum =
new TypeTimeT("Minimum", varFactory);
			this.Add(minimum);
			maximum =
new TypeTimeT("Maximum", varFactory);
			this.Add(maximum);
			
			// Only the maximum is preset, to 800. The minimum keeps the starting value of
			// TypeTimeT, so a delay may start lower than the resolution and duration, which start
			// at 1.
			maximum.SetValue("800", null);
			Fixed = true;
		}

		/// <summary>
		/// Creates number with a copy of another value.
		/// </summary>
		public DelayT(DelayT source) : base(source)
		{			
			SetFields();
		}

		/// <summary>
		/// Creates variable with a copy of another value.
		/// </summary>
		protected DelayT(DelayT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
		{
			SetFields();
		}


		#endregion

	#region operations

	#region Init \ DeInit

	/// <summary>
	/// Initializes the var instance after deserialization,
	/// but before resolving expressions.
	/// </summary>
	/// <param name="calcFactory"></param>
	protected override void DoInit(CalculatorFactory calcFactory)
	{
		base.DoInit(calcFactory);
	}

	#endregion

	#region c-tor helper

	/// <summary>
	/// Rebinds the fields after a copy; the keys must stay equal to the names passed to the
	/// TypeTimeT constructors.
	/// </summary>
	private void SetFields()
	{
			minimum = (TypeTimeT)Members["Minimum"];
			maximum = (TypeTimeT)Members["Maximum"];
	}

	#endregion

	#endregion


	#region IDelayT
	
				TypeTimeT TraceT.IDelayT.Minimum
				{
					get { return this.minimum; }
				}
				
				TypeTimeT TraceT.IDelayT.Maximum
				{
					get { return this.maximum; }
				}

					DelayT TraceT.IDelayT.GetVar()
					{
						return this;
					}
	#endregion
}
//--END CLASS DelayT
	
		#endregion

	#region construction


		/// <summary>
		/// Creates number with given default values.
		/// </summary>
		public TraceT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
					: base(name)
		{					
			DefaultSaveData = true;

			// The assignment sits inside Add so that the field and the member table hold the same
			// child instance. The name string is the key SetFields later uses.
			this.Add(resolution =
new ResolutionT("Resolution", varFactory));
			this.Add(duration =
new DurationT("Duration", varFactory));
			this.Add(delay =
new DelayT("Delay", varFactory));
			Fixed = true;
		}

		/// <summary>
		/// Creates number with a copy of another value.
		/// </summary>
		public TraceT(TraceT source) : base(source)
		{			
			// Without this the Resolution, Duration and Delay getters return null on a copied
			// trace.
			SetFields();
		}

		/// <summary>
		/// Creates variable with a copy of another value.
		/// </summary>
		protected TraceT(TraceT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
		{
			SetFields();
		}


		#endregion

	#region c-tor helper

	/// <summary>
	/// Re-reads the typed fields from the member table by name, since a copy constructor fills
	/// Members through the base class but leaves the private fields of this instance unset. The
	/// keys must match the names given to the children in the name-based constructor, "Resolution",
	/// "Duration" and "Delay"; renaming one side only makes the lookup or the cast fail.
	/// </summary>
	private void SetFields()
	{
			resolution = (ResolutionT)Members["Resolution"];
			duration = (DurationT)Members["Duration"];
			delay = (DelayT)Members["Delay"];
	}

	#endregion


	#region ITraceT
	
				/// <summary>
				/// Returns the nested ResolutionT through its interface, so callers reach its
				/// minimum and maximum without a cast.
				/// </summary>
				IResolutionT TimeT.ITraceT.Resolution
				{
					get { return this.resolution; }
				}
				
				IDurationT TimeT.ITraceT.Duration
				{
					get { return this.duration; }
				}
				
				IDelayT TimeT.ITraceT.Delay
				{
					get { return this.delay; }
				}


					TraceT TimeT.ITraceT.GetVar()
					{
						return this;
					}
	#endregion

	#region interfaces

	/// <summary>
	/// Access to the trace delay limits.
	/// </summary>
	public interface IDelayT
	{
		TypeTimeT Minimum { get; }

		TypeTimeT Maximum { get; }

		DelayT GetVar();
	}

	/// <summary>
	/// Access to the trace duration limits.
	/// </summary>
	public interface IDurationT
	{
		TypeTimeT Minimum { get; }

		TypeTimeT Maximum { get; }

		DurationT GetVar();
	}

	/// <summary>
	/// Access to the trace resolution limits.
	/// </summary>
	public interface IResolutionT
	{
		TypeTimeT Minimum { get; }

		TypeTimeT Maximum { get; }

		ResolutionT GetVar();
	}

	#endregion
}
//--END CLASS TraceT
	
			#endregion

	#region construction


		/// <summary>
		/// Creates number with given default values.
		/// </summary>
		public TimeT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
					: base(name)
		{					
			DefaultSaveData = true;

			minimum =
new TypeTimeT("Minimum", varFactory);
			this.Add(minimum);
			maximum =
new TypeTimeT("Maximum", varFactory);
			this.Add(maximum);
			// Children are added after Minimum and Maximum. Each name string doubles as the lookup
			// key in SetFields, so the two must change together.
			this.Add(actualVelocityFilter =
new ActualVelocityFilterT("ActualVelocityFilter", varFactory));
			this.Add(timeout =
new TimeoutT("Timeout", varFactory));
			this.Add(communicationTimeout =
new CommunicationTimeoutT("CommunicationTimeout", varFactory));
			this.Add(trace =
new TraceT("Trace", varFactory));
			this.Add(timeConstant =
new TimeConstantT("TimeConstant", varFactory));
			
			// Only the maximum gets a default here, 65535.0; the minimum of this group keeps
			// whatever value TypeTimeT starts with.
			maximum.SetValue("65535.0", null);
			// Fixed is set last, after all members and default values are in place.
			Fixed = true;
		}

		/// <summary>
		/// Creates number with a copy of another value.
		/// </summary>
		public TimeT(TimeT source) : base(source)
		{			
			// Without this every getter of a copied TimeT, including the nested limit groups,
			// returns null.
			SetFields();
		}

		/// <summary>
		/// Creates variable with a copy of another value.
		/// </summary>
		protected TimeT(TimeT source, bool beginInit, bool excludeExpressions)
					: base(source, beginInit, excludeExpressions)
		{
			// Same rebinding for the copy used with init and expression options.
			SetFields();
		}


		#endregion

	#region operations

	#region Init \ DeInit

	/// <summary>
	/// Initializes the var instance after deserialization,
	/// but before resolving expressions.
	/// </summary>
	/// <param name="calcFactory"></param>
	protected override void DoInit(CalculatorFactory calcFactory)
	{
		base.DoInit(calcFactory);
	}

	#endregion

	#region c-tor helper

	/// <summary>
	/// Rebinds all seven typed fields from Members after a copy. Each key here must equal the name
	/// passed to the matching child constructor, and each cast must match the type added under that
	/// name, or copying a TimeT fails.
	/// </summary>
	private void SetFields()
	{
			minimum = (TypeTimeT)Members["Minimum"];
			maximum = (TypeTimeT)Members["Maximum"];
			actualVelocityFilter = (ActualVelocityFilterT)Members["ActualVelocityFilter"];
			timeout = (TimeoutT)Members["Timeout"];
			communicationTimeout = (CommunicationTimeoutT)Members["CommunicationTimeout"];
			trace = (TraceT)Members["Trace"];
			timeConstant = (TimeConstantT)Members["TimeConstant"];
	}

	#endregion

	#endregion

	
	#region ITimeT
	
				TypeTimeT LimitsT.ITimeT.Minimum
				{
					get { return this.minimum; }
				}
				
				TypeTimeT LimitsT.ITimeT.Maximum
				{
					get { return this.maximum; }
				}
				
				/// <summary>
				/// These getters expose the child groups only through their interfaces; GetVar on
				/// each gives access to the concrete variable.
				/// </summary>
				IActualVelocityFilterT LimitsT.ITimeT.ActualVelocityFilter
				{
					get { return this.actualVelocityFilter; }
				}
				
				ITimeoutT LimitsT.ITimeT.Timeout
				{
					get { return this.timeout; }
				}
				
				ICommunicationTimeoutT LimitsT.ITimeT.CommunicationTimeout
				{
					get { return this.communicationTimeout; }
				}
				
				ITraceT LimitsT.ITimeT.Trace
				{
					get { return this.trace; }
				}
				
				ITimeConstantT LimitsT.ITimeT.TimeConstant
				{
					get { return this.timeConstant; }
				}
				

					TimeT LimitsT.ITimeT.GetVar()
					{
						return this;
					}
	#endregion

	#region interfaces

	/// <summary>
	/// Access to the actual velocity filter limits.
	/// </summary>
	public interface IActualVelocityFilterT
	{
		TypeTimeT Minimum { get; }

		TypeTimeT Maximum { get; }

		ActualVelocityFilterT GetVar();
	}

	/// <summary>
	/// Access to the communication timeout limits.
	/// </summary>
	public interface ICommunicationTimeoutT
	{
		TypeTimeT Minimum { get; }

		TypeTimeT Maximum { get; }

		CommunicationTimeoutT GetVar();
	}

	/// <summary>
	/// Access to the filter time constant limits.
	/// </summary>
	public interface ITimeConstantT
	{
		TypeTimeT Minimum { get; }

		TypeTimeT Maximum { get; }

		TimeConstantT GetVar();
	}

	#endregion
}
//--END CLASS TimeT
	
			#endregion
}
//--END CLASS LimitsT
	
		#endregion
}
//--END CLASS RuntimeT
	
		#endregion
}
//--END CLASS CmmoBaseT
}
//--END CLASS CMXHVarsT
}
