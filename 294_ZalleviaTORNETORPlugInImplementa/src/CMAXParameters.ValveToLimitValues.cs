/*
 * Holds the default value and the allowed lower and upper bound for each CMAX parameter as
 * compile-time constants, with one nested class per parameter. Most parameter classes split into
 * LinearMetric, LinearImperial, RotativeMetric and RotativeImperial, and each of those holds a
 * Default, Minimum and Maximum triple. A caller picks the set that matches the axis kind and unit
 * system, for example CMAXParameters.HomingVelocity.LinearMetric.Maximum. There are no methods,
 * instance fields or shared state. Because the members are const, C# copies their values into
 * calling code at compile time, so a changed number takes effect only after the dependent code is
 * rebuilt.
 */
using Zallevia.TORNETOR.PlugInBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXParameters
    {
    	public partial class Valve
    	{
    		/// <summary>
    		/// Only the rotative imperial set of Valve sits here. Its Minimum and Maximum admit the
    		/// five integers 1 through 5 inclusive.
    		/// </summary>
    		public class RotativeImperial
    		{
    			/// <summary>
    			/// Default is 0, which is a separate constant from the 1-to-5 span given by Minimum
    			/// and Maximum below it.
    			/// </summary>
    			public const int Default = 0;
    			public const int Minimum = 1;
    			public const int Maximum = 5;
    		}
    	}
    	/// <summary>
    	/// Each of the four unit sets uses uint and sets Default, Minimum and Maximum all to 0. The
    	/// sets are therefore identical, and the range collapses to the single value 0. Because the
    	/// type is unsigned, these constants cannot hold a negative number.
    	/// </summary>
    	public class ValveSerialNumber
        {
    		
            /// <summary>
            /// All three values are 0 here, so a range check against this set passes only for 0.
            /// </summary>
            public class LinearMetric
    		{
    			public const uint Default = 0;
    			public const uint Minimum = 0;
    			public const uint Maximum = 0;
    		}
            public class LinearImperial
    		{
    			public const uint Default = 0;
    			public const uint Minimum = 0;
    			public const uint Maximum = 0;
    		}
            public class RotativeMetric
    		{
    			public const uint Default = 0;
    			public const uint Minimum = 0;
    			public const uint Maximum = 0;
    		}  
            public class RotativeImperial
    		{
    			public const uint Default = 0;
    			public const uint Minimum = 0;
    			public const uint Maximum = 0;
    		}    
    	}
    	/// <summary>
    	/// All four sets repeat the 1-to-5 integer span with Default 0, the same numbers as
    	/// Valve.RotativeImperial. A check against Valve2 gives the same answer whichever motion
    	/// type or unit system is selected.
    	/// </summary>
    	public class Valve2
    	{
    		public class LinearMetric
    		{
                public const int Default = 0;
                public const int Minimum = 1;
                public const int Maximum = 5;
            }
            public class LinearImperial
    		{
                public const int Default = 0;
                public const int Minimum = 1;
                public const int Maximum = 5;
            }
            public class RotativeMetric
    		{
                public const int Default = 0;
                public const int Minimum = 1;
                public const int Maximum = 5;
            }
            public class RotativeImperial
    		{
                public const int Default = 0;
                public const int Minimum = 1;
                public const int Maximum = 5;
            }
    	}
    	/// <summary>
    	/// Mirrors ValveSerialNumber exactly: uint constants, and all twelve values are 0 across
    	/// the four sets.
    	/// </summary>
    	public class Valve2SerialNumber
    	{
    		public class LinearMetric
    		{
    			public const uint Default = 0;
    			public const uint Minimum = 0;
    			public const uint Maximum = 0;
    		}
            public class LinearImperial
    		{
    			public const uint Default = 0;
    			public const uint Minimum = 0;
    			public const uint Maximum = 0;
    		}
            public class RotativeMetric
    		{
    			public const uint Default = 0;
    			public const uint Minimum = 0;
    			public const uint Maximum = 0;
    		}   
            public class RotativeImperial
    		{
    			public const uint Default = 0;
    			public const uint Minimum = 0;
    			public const uint Maximum = 0;
    		}	    	
    	}
    	/// <summary>
    	/// The linear sets bound the same span in two unit systems. The rotative sets keep ±10000
    	/// in both metric and imperial and use a Default of 10 instead of 0.
    	/// </summary>
    	public class OffsetAxisZeroPoint
    	{
            public class LinearMetric
    		{
    			public const double Default = 0;
    			/// <summary>
    			/// The metric span runs symmetrically from -10000 to 10000, so negative offsets are
    			/// as allowed as positive ones.
    			/// </summary>
    			public const double Minimum = -10000;
    			public const double Maximum = 10000;
    		}
            public class LinearImperial
    		{
    			public const double Default = 0;
    			/// <summary>
    			/// 10000 divided by 25.4 is 393.7007…, which rounds to 393.7010. The imperial
    			/// bounds are therefore the metric bounds scaled by that factor.
    			/// </summary>
    			public const double Minimum = -393.7010;
    			public const double Maximum = 393.7010;
    		}
            public class RotativeMetric
    		{
                /// <summary>
                /// Unlike both linear sets, the rotative default is 10 rather than 0. It still lies
                /// inside the ±10000 bounds.
                /// </summary>
                public const double Default = 10;
                public const double Minimum = -10000;
                public const double Maximum = 10000;
            }
            public class RotativeImperial
    		{
                /// <summary>
                /// Identical to RotativeMetric: the rotative bounds and default do not change
                /// between unit systems.
                /// </summary>
                public const double Default = 10;
                public const double Minimum = -10000;
                public const double Maximum = 10000;
            } 
    	}
    	/// <summary>
    	/// Every set uses the same int triple, so the unit system and motion type do not affect
    	/// this parameter.
    	/// </summary>
    	public class HomingMethode
    	{
            public class LinearMetric
    		{
                /// <summary>
                /// Default -17 is the same in all four sets and lies inside the signed range below.
                /// </summary>
                public const int Default = -17;
                /// <summary>
                /// -128 to 127 is exactly the range of a signed 8-bit integer (sbyte). Any value
                /// that passes this check therefore fits in one signed byte without overflow.
                /// </summary>
                public const int Minimum = -128;
                public const int Maximum = 127;
            }
            public class LinearImperial
    		{
                public const int Default = -17;
                public const int Minimum = -128;
                public const int Maximum = 127;
            }
            public class RotativeMetric
    		{
                public const int Default = -17;
                public const int Minimum = -128;
                public const int Maximum = 127;
            }
            public class RotativeImperial
    		{
                public const int Default = -17;
                public const int Minimum = -128;
                public const int Maximum = 127;
            } 
    	}
    	/// <summary>
    	/// The linear imperial numbers sit roughly 3 to 3.3 times above the linear metric ones. The
    	/// two rotative sets share one triple, from 10 to 200 with Default 50.
    	/// </summary>
    	public class HomingVelocity
    	{
            public class LinearMetric
    		{
                public const double Default = 0.05;
                public const double Minimum = 0.01;
                /// <summary>
                /// The metric linear span is narrow, from 0.01 to 0.2, with Default 0.05 near its
                /// lower end.
                /// </summary>
                public const double Maximum = 0.2;
            }
            public class LinearImperial
    		{
                public const double Default = 0.15;
                public const double Minimum = 0.03;
                /// <summary>
                /// 0.2 multiplied by 3.2808 is 0.656, which rounds to the 0.66 used here. Likewise
                /// 0.01 becomes 0.03 for the lower bound.
                /// </summary>
                public const double Maximum = 0.66;
            }
            public class RotativeMetric
    		{
                /// <summary>
                /// The rotative values are far larger than the linear ones (10 to 200 against 0.01
                /// to 0.2), so mixing a rotative value with a linear set fails the range check.
                /// </summary>
                public const double Default = 50;
                public const double Minimum = 10;
                public const double Maximum = 200;
            }
            public class RotativeImperial
    		{
                public const double Default = 50;
                public const double Minimum = 10;
                public const double Maximum = 200;
            } 
    	}
    	/// <summary>
    	/// The same int triple, 1000 to 100000 with Default 2000, appears in all four sets. Only
    	/// whole numbers can be expressed, and the bound does not depend on the unit system.
    	/// </summary>
    	public class HomingMonitoringTime
    	{
            public class LinearMetric
    		{
                public const int Default = 2000;
                /// <summary>
                /// The lower bound is 1000, so 0 is rejected here, unlike the timeouts further
                /// down, which accept 0.
                /// </summary>
                public const int Minimum = 1000;
                public const int Maximum = 100000;
            }
            public class LinearImperial
    		{
                public const int Default = 2000;
                public const int Minimum = 1000;
                public const int Maximum = 100000;
            }
            public class RotativeMetric
    		{
                public const int Default = 2000;
                public const int Minimum = 1000;
                public const int Maximum = 100000;
            }
            public class RotativeImperial
    		{
                public const int Default = 2000;
                public const int Minimum = 1000;
                public const int Maximum = 100000;
            }
    	}
        /// <summary>
        /// Default and Minimum are both 0 in every set, so a zero payload is within range. Only the
        /// Maximum differs between the unit sets.
        /// </summary>
        public class HomingPayload
    	{
            public class LinearMetric
    		{
                public const double Default = 0.0;
                public const double Minimum = 0.0;
                public const double Maximum = 20000.0;
            }
            public class LinearImperial
    		{
                public const double Default = 0.0;
                public const double Minimum = 0.0;
                /// <summary>
                /// 20000 multiplied by 2.2046 is 44092.4, rounded up to 44093.
                /// BaseLoad.LinearImperial uses the same upper bound.
                /// </summary>
                public const double Maximum = 44093;
            }
            public class RotativeMetric
    		{
                public const double Default = 0.0;
                public const double Minimum = 0.0;
                public const double Maximum = 20000.0;
            }
            public class RotativeImperial
    		{
                public const double Default = 0.0;
                public const double Minimum = 0.0;
                /// <summary>
                /// The rotative imperial maximum is 6834.300 instead of 20000;
                /// BaseLoad.RotativeImperial repeats this number.
                /// </summary>
                public const double Maximum = 6834.300;
            }
    	}
    	/// <summary>
    	/// All four sets share the symmetric span -90 to 90 with Default 0. The parentheses around
    	/// -90 do not change the value, and the double type admits fractional values between the
    	/// bounds.
    	/// </summary>
    	public class MoutingOrientation
    	{
    		public class LinearMetric
    		{
                public const double Default = 0;
                public const double Minimum = (-90);
                public const double Maximum = 90;
            }
            public class LinearImperial
    		{
                public const double Default = 0;
                public const double Minimum = (-90);
                public const double Maximum = 90;
            }
            public class RotativeMetric
    		{
                public const double Default = 0;
                public const double Minimum = (-90);
                public const double Maximum = 90;
            }
            public class RotativeImperial
    		{
                public const double Default = 0;
                public const double Minimum = (-90);
                public const double Maximum = 90;
            }
    	}
    	/// <summary>
    	/// The two metric sets share one triple and the two imperial sets share another, so only
    	/// the unit system, not the motion type, changes the limits.
    	/// </summary>
    	public class SupplyPressure
    	{
            public class LinearMetric
    		{
                public const double Default = 6;
                /// <summary>
                /// The metric range is 3 to 10 with Default 6.
                /// </summary>
                public const double Minimum = 3;
                public const double Maximum = 10.0;
            }
            public class LinearImperial
    		{
                public const double Default = 85;
                /// <summary>
                /// 3 multiplied by 14.5 is 43.5, which is rounded up to give this Minimum of 44.
                /// </summary>
                public const double Minimum = 44;
                /// <summary>
                /// 10 multiplied by 14.5 gives the imperial Maximum of 145.
                /// </summary>
                public const double Maximum = 145;
            }
            public class RotativeMetric
    		{
                public const double Default = 6;
                public const double Minimum = 3;
                public const double Maximum = 10.0;
            }
            public class RotativeImperial
    		{
                public const double Default = 85;
                public const double Minimum = 44;
                public const double Maximum = 145;
            }
    	}
    	/// <summary>
    	/// Each of the four sets has its own Default. The Minimum is above zero in all of them, so
    	/// a base load of 0 fails the check, unlike HomingPayload, whose Minimum is 0.
    	/// </summary>
    	public class BaseLoad
    	{
            public class LinearMetric
    		{
                public const double Default = 5.0;
                public const double Minimum = 0.50;
                public const double Maximum = 20000.0;
            }
            public class LinearImperial
    		{
                public const double Default = 10.0;
                public const double Minimum = 1;
                /// <summary>
                /// This is the same 44093 upper bound as HomingPayload.LinearImperial, paired here
                /// with a Minimum of 1.
                /// </summary>
                public const double Maximum = 44093;
            }
            public class RotativeMetric
    		{
                /// <summary>
                /// The rotative metric Default of 50 is ten times the linear metric Default of 5.0,
                /// while both share the 20000 Maximum.
                /// </summary>
                public const double Default = 50;
                public const double Minimum = 1;
                public const double Maximum = 20000.0;
            }
            public class RotativeImperial
    		{
                public const double Default = 20;
                /// <summary>
                /// The rotative imperial set has the smallest Minimum here, 0.200, and tops out at
                /// 6834.300 like HomingPayload.RotativeImperial.
                /// </summary>
                public const double Minimum = 0.200;
                public const double Maximum = 6834.300;
            }
    	}
    	/// <summary>
    	/// A two-valued int in every set: Minimum 0, Maximum 1, Default 0, so only 0 or 1 passes a
    	/// range check.
    	/// </summary>
    	public class PayloadAtPowerOn
    	{
            public class LinearMetric
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class LinearImperial
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeMetric
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeImperial
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
    	}
    	/// <summary>
    	/// Another 0-or-1 int with Default 0, with identical numbers in all four sets.
    	/// </summary>
    	public class DualAxisDesign
    	{
            public class LinearMetric
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class LinearImperial
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeMetric
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeImperial
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
    	}
    	/// <summary>
    	/// Same 0-or-1 shape as DualAxisDesign. The default of 0 is the lower of the two allowed
    	/// values.
    	/// </summary>
    	public class ClampingUnitInstalled
    	{
            public class LinearMetric
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class LinearImperial
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeMetric
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeImperial
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
    	}    	
    	/// <summary>
    	/// A 0-or-1 int with Default 0 repeated across all four sets, so the axis kind and units do
    	/// not matter here.
    	/// </summary>
    	public class ThroughPistonRod
    	{
            public class LinearMetric
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class LinearImperial
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeMetric
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeImperial
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
    	}
    	/// <summary>
    	/// An int span from 0 to 6 gives seven allowed whole values. Default 0 sits on the lower
    	/// bound, and the numbers are the same in every set.
    	/// </summary>
    	public class DelayTimeE50
    	{
            public class LinearMetric
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 6;
            }
            public class LinearImperial
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 6;
            }
            public class RotativeMetric
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 6;
            }
            public class RotativeImperial
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 6;
            }
    	}
    	/// <summary>
    	/// The range is 0 to 100000 with Default 0, so the default is the smallest accepted value.
    	/// All four sets agree.
    	/// </summary>
    	public class IntervalTimeCMAXAliveSignal
    	{
            public class LinearMetric
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 100000;
            }
            public class LinearImperial
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 100000;
            }
            public class RotativeMetric
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 100000;
            }
            public class RotativeImperial
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 100000;
            }
    	}
    	/// <summary>
    	/// All four sets share the range 0.10 to 10.00 with Default 1. 1 is the geometric middle of
    	/// that span, since 0.10 multiplied by 10.00 is 1, so the default can be scaled down or up
    	/// by the same factor of ten.
    	/// </summary>
    	public class PositionControlGainFactor
    	{
            public class LinearMetric
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
            public class LinearImperial
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
            public class RotativeMetric
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
            public class RotativeImperial
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
    	}
    	/// <summary>
    	/// Uses the same 0.10 to 10.00 range and Default 1 as PositionControlGainFactor in every
    	/// set.
    	/// </summary>
    	public class PositionControlDampingFactor
    	{
            public class LinearMetric
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
            public class LinearImperial
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
            public class RotativeMetric
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
            public class RotativeImperial
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
    	}
    	
    	/// <summary>
    	/// Again a factor from 0.10 to 10.00 with Default 1. The numbers match the gain and damping
    	/// factor classes above.
    	/// </summary>
    	public class PositionControlSignalFilterFactor
    	{
            public class LinearMetric
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
            public class LinearImperial
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
            public class RotativeMetric
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
            public class RotativeImperial
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
    	}
    	/// <summary>
    	/// The timeout runs from 0 to 100000 with Default 2000 in all sets. Its lower bound of 0
    	/// differs from the 1000 floor of HomingMonitoringTime.
    	/// </summary>
    	public class PositionControlTimeout
    	{
            public class LinearMetric
    		{
                public const int Default = 2000;
                public const int Minimum = 0;
                public const int Maximum = 100000;
            }
            public class LinearImperial
    		{
                public const int Default = 2000;
                public const int Minimum = 0;
                public const int Maximum = 100000;
            }
            public class RotativeMetric
    		{
                public const int Default = 2000;
                public const int Minimum = 0;
                public const int Maximum = 100000;
            }
            public class RotativeImperial
    		{
                public const int Default = 2000;
                public const int Minimum = 0;
                public const int Maximum = 100000;
            }
    	}
    	/// <summary>
    	/// The range is 10 to 1000 with Default 30, identical across the four sets.
    	/// ForceControlMonitoringTimeForExactStop uses the same bounds but a different default.
    	/// </summary>
    	public class PositionControlMonitoringTimeForExactStop
    	{
            public class LinearMetric
    		{
                public const int Default = 30;
                public const int Minimum = 10;
                public const int Maximum = 1000;
            }
            public class LinearImperial
    		{
                public const int Default = 30;
                public const int Minimum = 10;
                public const int Maximum = 1000;
            }
            public class RotativeMetric
    		{
                public const int Default = 30;
                public const int Minimum = 10;
                public const int Maximum = 1000;
            }
            public class RotativeImperial
    		{
                public const int Default = 30;
                public const int Minimum = 10;
                public const int Maximum = 1000;
            }
    	}
    	/// <summary>
    	/// A two-valued int, 0 or 1, with Default 0, identical across all four sets.
    	/// </summary>
    	public class PositionControlDeactivateStandStillControl
    	{
            public class LinearMetric
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class LinearImperial
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeMetric
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeImperial
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
    	}
    	/// <summary>
    	/// Same 0.10 to 10.00 range and Default 1 as the position control factors.
    	/// </summary>
    	public class ForceControlGainFactor
    	{
            public class LinearMetric
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
            public class LinearImperial
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
            public class RotativeMetric
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
            public class RotativeImperial
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
    	}
    	/// <summary>
    	/// Repeats the 0.10 to 10.00 range with Default 1 in every set.
    	/// </summary>
    	public class ForceControlDynamicGain
    	{
            public class LinearMetric
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
            public class LinearImperial
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
            public class RotativeMetric
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
            public class RotativeImperial
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
    	}
    	/// <summary>
    	/// The third force factor shares the same numbers as the two above, so all six control
    	/// factors in this class group have one common range.
    	/// </summary>
    	public class ForceControlSignalFilterFactor
    	{
            public class LinearMetric
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
            public class LinearImperial
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
            public class RotativeMetric
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
            public class RotativeImperial
    		{
                public const double Default = 1;
                public const double Minimum = 0.10;
                public const double Maximum = 10.00;
            }
    	}
    	/// <summary>
    	/// Has numbers identical to PositionControlTimeout: 0 to 100000, with Default 2000.
    	/// </summary>
    	public class ForceControlTimeout
    	{
            public class LinearMetric
    		{
                public const int Default = 2000;
                public const int Minimum = 0;
                public const int Maximum = 100000;
            }
            public class LinearImperial
    		{
                public const int Default = 2000;
                public const int Minimum = 0;
                public const int Maximum = 100000;
            }
            public class RotativeMetric
    		{
                public const int Default = 2000;
                public const int Minimum = 0;
                public const int Maximum = 100000;
            }
            public class RotativeImperial
    		{
                public const int Default = 2000;
                public const int Minimum = 0;
                public const int Maximum = 100000;
            }
    	}
    	/// <summary>
    	/// The range of 10 to 1000 matches PositionControlMonitoringTimeForExactStop, but the
    	/// Default here is 100 instead of 30.
    	/// </summary>
    	public class ForceControlMonitoringTimeForExactStop
    	{
            public class LinearMetric
    		{
                public const int Default = 100;
                public const int Minimum = 10;
                public const int Maximum = 1000;
            }
            public class LinearImperial
    		{
                public const int Default = 100;
                public const int Minimum = 10;
                public const int Maximum = 1000;
            }
            public class RotativeMetric
    		{
                public const int Default = 100;
                public const int Minimum = 10;
                public const int Maximum = 1000;
            }
            public class RotativeImperial
    		{
                public const int Default = 100;
                public const int Minimum = 10;
                public const int Maximum = 1000;
            }
    	}
    	/// <summary>
    	/// A two-valued int, 0 or 1, with Default 0, identical in all four sets.
    	/// </summary>
    	public class IdentificationSettings
    	{
            public class LinearMetric
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class LinearImperial
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeMetric
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
            public class RotativeImperial
    		{
                public const int Default = 0;
                public const int Minimum = 0;
                public const int Maximum = 1;
            }
    	}
    	/// <summary>
    	/// uint constants that are 0 in all four sets, the same pattern as the serial number
    	/// classes, so the only value within range is 0.
    	/// </summary>
    	public class IdentificationStatus
    	{
            public class LinearMetric
    		{
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }
            public class LinearImperial
    		{
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }
            public class RotativeMetric
    		{
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }
            public class RotativeImperial
    		{
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }
    	}
    	/// <summary>
    	/// This class and the five identified-average classes after it share one layout. Linear
    	/// metric spans ±100000, linear imperial spans ±328083.99, and both rotative sets span
    	/// ±100000000, all with Default 0.
    	/// </summary>
    	public class IdentifiedAverageValuesAccelerationPositive
    	{
            public class LinearMetric
    		{
                public const double Default = 0;
                public const double Minimum = -100000;
                public const double Maximum = 100000;
            }
            public class LinearImperial
    		{
                public const double Default = 0;
                /// <summary>
                /// 100000 multiplied by 3.2808399 is 328083.99, so the imperial bound is the metric
                /// bound scaled by that factor.
                /// </summary>
                public const double Minimum = -328083.99;
                public const double Maximum = 328083.99;
            }
            public class RotativeMetric
    		{
                public const double Default = 0;
                /// <summary>
                /// The rotative bound of 100000000 is a thousand times the linear metric bound and
                /// does not change between metric and imperial.
                /// </summary>
                public const double Minimum = -100000000;
                public const double Maximum = 100000000;
            }
            public class RotativeImperial
    		{
                public const double Default = 0;
                public const double Minimum = -100000000;
                public const double Maximum = 100000000;
            }
    	}
    	/// <summary>
    	/// Same bounds as IdentifiedAverageValuesAccelerationPositive. The range admits negative
    	/// values too.
    	/// </summary>
    	public class IdentifiedAverageValuesDecelerationPositive
    	{
            public class LinearMetric
    		{
                public const double Default = 0;
                public const double Minimum = -100000;
                public const double Maximum = 100000;
            }
            public class LinearImperial
    		{
                public const double Default = 0;
                public const double Minimum = -328083.99;
                public const double Maximum = 328083.99;
            }
            public class RotativeMetric
    		{
                public const double Default = 0;
                public const double Minimum = -100000000;
                public const double Maximum = 100000000;
            }
            public class RotativeImperial
    		{
                public const double Default = 0;
                public const double Minimum = -100000000;
                public const double Maximum = 100000000;
            }
    	}
    	/// <summary>
    	/// Same six-class layout: ±100000 linear metric, ±328083.99 linear imperial, and ±100000000
    	/// rotative.
    	/// </summary>
    	public class IdentifiedAverageValuesVelocityPositive
    	{
            public class LinearMetric
    		{
                public const double Default = 0;
                public const double Minimum = -100000;
                public const double Maximum = 100000;
            }
            public class LinearImperial
    		{
                public const double Default = 0;
                public const double Minimum = -328083.99;
                public const double Maximum = 328083.99;
            }
            public class RotativeMetric
    		{
                public const double Default = 0;
                public const double Minimum = -100000000;
                public const double Maximum = 100000000;
            }
            public class RotativeImperial
    		{
                public const double Default = 0;
                public const double Minimum = -100000000;
                public const double Maximum = 100000000;
            }
    	}
    	/// <summary>
    	/// The negative-direction classes use exactly the same symmetric bounds as the positive
    	/// ones, so the sign of a value is not restricted.
    	/// </summary>
    	public class IdentifiedAverageValuesAccelerationNegative
    	{
            public class LinearMetric
    		{
                public const double Default = 0;
                public const double Minimum = -100000;
                public const double Maximum = 100000;
            }
            public class LinearImperial
    		{
                public const double Default = 0;
                public const double Minimum = -328083.99;
                public const double Maximum = 328083.99;
            }
            public class RotativeMetric
    		{
                public const double Default = 0;
                public const double Minimum = -100000000;
                public const double Maximum = 100000000;
            }
            public class RotativeImperial
    		{
                public const double Default = 0;
                public const double Minimum = -100000000;
                public const double Maximum = 100000000;
            }
    	}
    	/// <summary>
    	/// Identical numbers to the other identified-average classes.
    	/// </summary>
    	public class IdentifiedAverageValuesDecelerationNegative
    	{
            public class LinearMetric
    		{
                public const double Default = 0;
                public const double Minimum = -100000;
                public const double Maximum = 100000;
            }
            public class LinearImperial
    		{
                public const double Default = 0;
                public const double Minimum = -328083.99;
                public const double Maximum = 328083.99;
            }
            public class RotativeMetric
    		{
                public const double Default = 0;
                public const double Minimum = -100000000;
                public const double Maximum = 100000000;
            }
            public class RotativeImperial
    		{
                public const double Default = 0;
                public const double Minimum = -100000000;
                public const double Maximum = 100000000;
            }
    	}
    	/// <summary>
    	/// The last of the six identified-average classes, with the same bounds and Default 0.
    	/// </summary>
    	public class IdentifiedAverageValuesVelocityNegative
    	{
            public class LinearMetric
    		{
                public const double Default = 0;
                public const double Minimum = -100000;
                public const double Maximum = 100000;
            }
            public class LinearImperial
    		{
                public const double Default = 0;
                public const double Minimum = -328083.99;
                public const double Maximum = 328083.99;
            }
            public class RotativeMetric
    		{
                public const double Default = 0;
                public const double Minimum = -100000000;
                public const double Maximum = 100000000;
            }
            public class RotativeImperial
    		{
                public const double Default = 0;
                public const double Minimum = -100000000;
                public const double Maximum = 100000000;
            }
    	}
    	/// <summary>
    	/// uint constants fixed at 0 in all four sets, so the range admits only 0.
    	/// </summary>
    	public class LimitValuesStatus
    	{
            public class LinearMetric
    		{
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }
            public class LinearImperial
    		{
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }
            public class RotativeMetric
    		{
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }
            public class RotativeImperial
    		{
                public const uint Default = 0;
                public const uint Minimum = 0;
                public const uint Maximum = 0;
            }
    	}
    	/// <summary>
    	/// Start and target position share bounds: ±10000 in the metric sets and both rotative
    	/// sets, and ±393.701 in linear imperial.
    	/// </summary>
    	public class LimitValuesStartPosition
    	{
            public class LinearMetric
    		{
                public const double Default = 0;
                public const double Minimum = -10000;
                public const double Maximum = 10000;
            }
            public class LinearImperial
    		{
                public const double Default = 0;
                /// <summary>
                /// 393.701 and the 393.7010 used elsewhere are the same double value. Both equal
                /// 10000 divided by 25.4, rounded to three places.
                /// </summary>
                public const double Minimum = -393.701;
                public const double Maximum = 393.701;
            }
            public class RotativeMetric
    		{
                public const double Default = 0;
                public const double Minimum = -10000;
                public const double Maximum = 10000;
            }
            public class RotativeImperial
    		{
                public const double Default = 0;
                public const double Minimum = -10000;
                public const double Maximum = 10000;
            }
    	}
    	/// <summary>
    	/// Has numbers identical to LimitValuesStartPosition in every set, so a start and a target
    	/// pass or fail the same check.
    	/// </summary>
    	public class LimitValuesTargetPosition
    	{
            public class LinearMetric
    		{
                public const double Default = 0;
                public const double Minimum = -10000;
                public const double Maximum = 10000;
            }
            public class LinearImperial
    		{
                public const double Default = 0;
                public const double Minimum = -393.7010;
                public const double Maximum = 393.7010;
            }
            public class RotativeMetric
    		{
                public const double Default = 0;
                public const double Minimum = -10000;
                public const double Maximum = 10000;
            }
            public class RotativeImperial
    		{
                public const double Default = 0;
                public const double Minimum = -10000;
                public const double Maximum = 10000;
            }
    	}
    	/// <summary>
    	/// Minimum and Default are 0 in every set, so negative accelerations are rejected. The
    	/// linear metric maximum is 100, and the rotative maximum is 100000 in both unit systems.
    	/// </summary>
    	public class LimitValuesNominalAcceleration
    	{
            public class LinearMetric
    		{
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 100;
            }
            public class LinearImperial
    		{
                public const double Default = 0;
                public const double Minimum = 0;
                /// <summary>
                /// 100 multiplied by 3.2808 gives this imperial maximum of 328.08.
                /// </summary>
                public const double Maximum = 328.08;
            }
            public class RotativeMetric
    		{
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 100000;
            }
            public class RotativeImperial
    		{
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 100000;
            }
    	}
    	/// <summary>
    	/// Uses the same bounds and defaults as LimitValuesNominalAcceleration in all four sets.
    	/// </summary>
    	public class LimitValuesLimitValueAcceleration
    	{
            public class LinearMetric
    		{
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 100;
            }
            public class LinearImperial
    		{
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 328.08;
            }
            public class RotativeMetric
    		{
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 100000;
            }
            public class RotativeImperial
    		{
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 100000;
            }
    	}
    	public partial class LimitValuesNominalDeceleration
    	{
            /// <summary>
            /// Uses the same 0-to-100 bounds and Default 0 as the linear metric sets of the two
            /// acceleration classes above.
            /// </summary>
            public class LinearMetric
    		{
                public const double Default = 0;
                public const double Minimum = 0;
                public const double Maximum = 100;
            }
    	}
    }
}
