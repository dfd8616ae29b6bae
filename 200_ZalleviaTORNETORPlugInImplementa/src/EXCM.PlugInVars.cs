#pragma warning disable 1591
namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
  using System;
  using Zallevia.EditorSDK.Data;
  using Zallevia.Common;
  using Zallevia.Scan.Core;
  using Zallevia.EditorSdk;
  using Zallevia.TornetorEditor.SdkExt;
  using Zallevia.TornetorEditor.SdkExt.ClosedLoop;
  using Zallevia.TornetorEditor.SdkExt.Limits;

	/// <summary>
	/// Root
	/// </summary>
	public partial class EXCMVarsT: Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, Zallevia.TORNETOR.PlugInImplementation.Excm.IEXCMVarsT
	{
		/// <summary>
		/// CmmoBase_T
		/// </summary>
		public partial class CmmoBaseT: Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.ICmmoBaseT
		{
			/// <summary>
			/// Runtime_T
			/// </summary>
			public partial class RuntimeT: Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.IRuntimeT
			{
			/// <summary>
			/// Limits_T
			/// </summary>
			public partial class LimitsT: Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.ILimitsT
			{
				/// <summary>
				/// Time_T
				/// </summary>
				public partial class TimeT: Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.ITimeT
				{
					/// <summary>
					/// Trace_T
					/// </summary>
					public partial class TraceT: Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.ITraceT
					{
						/// <summary>
						/// Init constructor of CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT
						/// </summary>
						public TraceT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) :
								base(name)
						{
							// Every init constructor in this tree sets DefaultSaveData first,
							// before any child is created or added, so the flag is already in
							// place when the children are attached.
							DefaultSaveData = true;
							// Assignment and Add happen in one expression, so the field and the
							// Members entry hold the same child object. The string given here must
							// match the key SetFields looks up; renaming one without the other
							// breaks every copy of this node.
							Add(resolution = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.ResolutionT("Resolution", varFactory));
							Add(duration = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DurationT("Duration", varFactory));
							Add(delay = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DelayT("Delay", varFactory));
							// Fixed is set last, after all three children exist. Each child's own
							// constructor has already set its own Fixed, so every deeper level is
							// complete before this level sets it.
							Fixed = true;
						}
						
						/// <summary>
						/// Copy constructor of CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT
						/// </summary>
						public TraceT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT source) : base(source)
						{
							// Fields declared in this class are not assigned by base(source) and
							// start out null. SetFields fills them from Members by name, so the
							// interface properties of the copy return children found under the
							// keys the init constructor used.
							SetFields();
						}
						
						/// <summary>
						/// Copy constructor of CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT
						/// </summary>
						/// <param name="beginInit">define the state of the object after the copy constructor

						protected TraceT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT source, bool beginInit, bool excludeExpressions): 
								base(source, beginInit, excludeExpressions)
						{
							// beginInit and excludeExpressions go to the base unchanged; this
							// class reads neither, and the field re-binding is the same as in the
							// public copy constructor.
							SetFields();
						}

						/// <summary>
						/// Shared by both copy constructors. It is the only place fields are set
						/// outside the init constructor, so a new child needs a line here as well
						/// as an Add call.
						/// </summary>
						private void SetFields()
						{
							// The explicit casts throw InvalidCastException if the entry under a
							// key has a different type. A null entry leaves the field null, and
							// the matching interface property then returns null.
							resolution = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.ResolutionT)Members["Resolution"];
							duration = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DurationT)Members["Duration"];
							delay = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DelayT)Members["Delay"];
						}

						/// <summary>
						/// This is an explicit interface implementation, so Resolution can be
						/// reached only through an ITraceT reference. It returns whatever the field
						/// was last bound to, either by the init constructor or by SetFields.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.IResolutionT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.ITraceT.Resolution
						{
							get
							{
								return resolution; 
							}
						}

						/// <summary>
						/// Like Resolution, this is visible only through ITraceT and returns the
						/// bound Duration child.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.IDurationT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.ITraceT.Duration
						{
							get
							{
								return duration; 
							}
						}

						/// <summary>
						/// Returns the bound Delay child through ITraceT only.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.IDelayT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.ITraceT.Delay
						{
							get
							{
								return delay; 
							}
						}
						
						/// <summary>
						/// Gives a holder of ITraceT the concrete TraceT. It is the same instance,
						/// so changes made through it are changes to this node.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.ITraceT.GetVar()
						{
							return this;
						}

						/// <summary>
						/// Duration_T
						/// </summary>
            [Serializable]
						public class DurationT: Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.IDurationT
						{
							/// <summary>
							/// Typed handles to the two children. Once either constructor finishes,
							/// they refer to the same objects as Members["Minimum"] and
							/// Members["Maximum"].
							/// </summary>
							private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT minimum;
							private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT maximum;
							
							/// <summary>
							/// Init constructor of CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DurationT
							/// </summary>
							public DurationT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) :
									base(name)
							{
								DefaultSaveData = true;
								// Minimum and Maximum share the type TypeTimeT, so both ends of
								// the range are expressed in the same kind of value.
								Add(minimum = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT("Minimum", varFactory));
								Add(maximum = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT("Maximum", varFactory));
								// Defaults for a fresh node: Maximum 16000 and Minimum 1, a range
								// of 1 through 16000. Values are passed as strings, and the second
								// argument is null in every SetValue call in this tree.
								maximum.SetValue("16000", null);
								minimum.SetValue("1", null);
								// Set only after both limits have their default values.
								Fixed = true;
							}
							
							/// <summary>
							/// Copy constructor of CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DurationT
							/// </summary>
							public DurationT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DurationT source) : base(source)
							{
								// Re-binds minimum and maximum from the copied members, as in
								// TraceT.
								SetFields();
							}
							
							/// <summary>
							/// Copy constructor of CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DurationT
							/// </summary>
							/// <param name="beginInit">define the state of the object after the copy constructor

							protected DurationT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DurationT source, bool beginInit, bool excludeExpressions): 
									base(source, beginInit, excludeExpressions)
							{
								// beginInit and excludeExpressions are only passed through; the
								// re-binding matches the public copy constructor.
								SetFields();
							}
							
							/// <summary>
							/// Cascade init after all expressions are been loaded
							/// </summary>
							protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
							{
								// Defers entirely to the base. Duration adds no expression of its
								// own, so its limits are not derived from other variables here.
								base.DoInit(calcFactory);
							}

							private void SetFields()
							{
								// The keys must match the names used in the init constructor, and
								// each entry must be a TypeTimeT, or the cast throws.
								minimum = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT)Members["Minimum"];
								maximum = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT)Members["Maximum"];
							}

							/// <summary>
							/// Visible only through IDurationT; returns the bound Minimum child.
							/// </summary>
							Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.IDurationT.Minimum
							{
								get
								{
									return minimum; 
								}
							}

							/// <summary>
							/// Visible only through IDurationT; returns the bound Maximum child.
							/// </summary>
							Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.IDurationT.Maximum
							{
								get
								{
									return maximum; 
								}
							}
							
							/// <summary>
							/// Returns this same DurationT instance to holders of IDurationT.
							/// </summary>
							Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DurationT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.IDurationT.GetVar()
							{
								return this;
							}
						}

						/// <summary>
						/// Resolution_T
						/// </summary>
            [Serializable]
						public class ResolutionT: Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.IResolutionT
						{
							/// <summary>
							/// Same layout as in DurationT: two TypeTimeT children, each reachable
							/// both through these fields and through Members.
							/// </summary>
							private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT minimum;
							private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT maximum;
							
							/// <summary>
							/// Init constructor of CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.ResolutionT
							/// </summary>
							public ResolutionT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) :
									base(name)
							{
								DefaultSaveData = true;
								// Children are created and added before either default is written,
								// so SetValue always acts on an attached member.
								Add(minimum = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT("Minimum", varFactory));
								Add(maximum = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT("Maximum", varFactory));
								// Defaults to a range of 1 through 4294967, the widest upper bound
								// among the time limits in this tree.
								maximum.SetValue("4294967", null);
								minimum.SetValue("1", null);
								// Fixed follows both defaults, matching the order in the other
								// nodes.
								Fixed = true;
							}
							
							/// <summary>
							/// Copy constructor of CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.ResolutionT
							/// </summary>
							public ResolutionT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.ResolutionT source) : base(source)
							{
								// Re-binds the fields from Members after the base copy.
								SetFields();
							}
							
							/// <summary>
							/// Copy constructor of CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.ResolutionT
							/// </summary>
							/// <param name="beginInit">define the state of the object after the copy constructor

							protected ResolutionT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.ResolutionT source, bool beginInit, bool excludeExpressions): 
									base(source, beginInit, excludeExpressions)
							{
								// The flags go to the base only; the re-binding is identical to
								// the public copy constructor.
								SetFields();
							}
							
							/// <summary>
							/// Cascade init after all expressions are been loaded
							/// </summary>
							protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
							{
								// Defers to the base with no expressions, so the Resolution limits
								// are not computed from other variables.
								base.DoInit(calcFactory);
							}

							private void SetFields()
							{
								// Same key-and-cast rule as the other SetFields methods: a key
								// mismatch or a wrong type leaves the field null or throws.
								minimum = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT)Members["Minimum"];
								maximum = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT)Members["Maximum"];
							}

							/// <summary>
							/// Reachable only through IResolutionT.
							/// </summary>
							Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.IResolutionT.Minimum
							{
								get
								{
									return minimum; 
								}
							}

							/// <summary>
							/// Reachable only through IResolutionT.
							/// </summary>
							Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.IResolutionT.Maximum
							{
								get
								{
									return maximum; 
								}
							}
							
							/// <summary>
							/// Returns this same ResolutionT to interface holders.
							/// </summary>
							Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.ResolutionT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.IResolutionT.GetVar()
							{
								return this;
							}
						}
						
						/// <summary>
						/// Delay_T
						/// </summary>
            [Serializable]
						public class DelayT: Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.IDelayT
						{
							/// <summary>
							/// Handles to Delay's two TypeTimeT children, bound at construction or
							/// by SetFields.
							/// </summary>
							private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT minimum;
							private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT maximum;
							
							/// <summary>
							/// Init constructor of CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DelayT
							/// </summary>
							public DelayT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) :
									base(name)
							{
								DefaultSaveData = true;
								// Both children are added, but only Maximum gets a default below.
								Add(minimum = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT("Minimum", varFactory));
								Add(maximum = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT("Maximum", varFactory));
								// Maximum defaults to 800. Minimum is given no value here, so it
								// keeps whatever a new TypeTimeT starts with.
								maximum.SetValue("800", null);
								// Set after the single default, as in the other nodes.
								Fixed = true;
							}
							
							/// <summary>
							/// Copy constructor of CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DelayT
							/// </summary>
							public DelayT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DelayT source) : base(source)
							{
								// Re-binds minimum and maximum from the copied members.
								SetFields();
							}
							
							/// <summary>
							/// Copy constructor of CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DelayT
							/// </summary>
							/// <param name="beginInit">define the state of the object after the copy constructor

							protected DelayT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DelayT source, bool beginInit, bool excludeExpressions): 
									base(source, beginInit, excludeExpressions)
							{
								// Passes the flags to the base and then re-binds by name.
								SetFields();
							}
							
							/// <summary>
							/// Cascade init after all expressions are been loaded
							/// </summary>
							protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
							{
								// Defers to the base; Delay adds no expressions.
								base.DoInit(calcFactory);
							}

							private void SetFields()
							{
								// The keys and the cast type must match what the init constructor
								// added.
								minimum = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT)Members["Minimum"];
								maximum = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT)Members["Maximum"];
							}

							/// <summary>
							/// Visible only through IDelayT.
							/// </summary>
							Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.IDelayT.Minimum
							{
								get
								{
									return minimum; 
								}
							}

							/// <summary>
							/// Visible only through IDelayT.
							/// </summary>
							Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.IDelayT.Maximum
							{
								get
								{
									return maximum; 
								}
							}
							
							/// <summary>
							/// Returns this same DelayT to holders of IDelayT.
							/// </summary>
							Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DelayT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.IDelayT.GetVar()
							{
								return this;
							}
						}
						
						
						/// <summary>
						/// Interface of Delay_T
						/// </summary>
						public interface IDelayT
						{
							
							/// <summary>
							/// The same Minimum, Maximum and GetVar shape recurs in every leaf
							/// interface in this tree; only the value type and the GetVar return
							/// type differ.
							/// </summary>
							Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT Minimum
							{
								get;
							}

							Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT Maximum
							{
								get;
							}
							
							/// <summary>
							/// Lets code that holds only the interface get back the concrete
							/// DelayT.
							/// </summary>
							Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DelayT GetVar();
						}

						/// <summary>
						/// Interface of Duration_T
						/// </summary>
						public interface IDurationT
						{
							
							/// <summary>
							/// Read-only; the interface offers no way to replace the child, only to
							/// reach it.
							/// </summary>
							Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT Minimum
							{
								get;
							}

							Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT Maximum
							{
								get;
							}
							
							/// <summary>
							/// Returns the concrete DurationT behind the interface.
							/// </summary>
							Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.DurationT GetVar();
						}

						/// <summary>
						/// Interface of Resolution_T
						/// </summary>
						public interface IResolutionT
						{
							
							/// <summary>
							/// The Resolution limits are exposed as TypeTimeT values, like Duration
							/// and Delay.
							/// </summary>
							Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT Minimum
							{
								get;
							}

							Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT Maximum
							{
								get;
							}
							
							/// <summary>
							/// Returns the concrete ResolutionT behind the interface.
							/// </summary>
							Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.ResolutionT GetVar();
						}
					}
					/// <summary>
					/// ActualVelocityFilter_T
					/// </summary>
          [Serializable]
					public class ActualVelocityFilterT: Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.IActualVelocityFilterT
					{
						/// <summary>
						/// A sibling of TraceT under TimeT, holding one range directly instead of
						/// grouping sub-ranges.
						/// </summary>
						private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT minimum;
						private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT maximum;
						
						/// <summary>
						/// Init constructor of CmmoBaseT.RuntimeT.LimitsT.TimeT.ActualVelocityFilterT
						/// </summary>
						public ActualVelocityFilterT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) :
								base(name)
						{
							DefaultSaveData = true;
							// Both children are added before their defaults are written.
							Add(minimum = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT("Minimum", varFactory));
							Add(maximum = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT("Maximum", varFactory));
							// Unlike Duration and Resolution, Minimum is written first here. The
							// result is a default range of 1 through 65535.0.
							minimum.SetValue("1", null);
							maximum.SetValue("65535.0", null);
							// Set after both defaults.
							Fixed = true;
						}
						
						/// <summary>
						/// Copy constructor of CmmoBaseT.RuntimeT.LimitsT.TimeT.ActualVelocityFilterT
						/// </summary>
						public ActualVelocityFilterT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.ActualVelocityFilterT source) : base(source)
						{
							// Re-binds the typed fields after the base copy.
							SetFields();
						}
						
						/// <summary>
						/// Copy constructor of CmmoBaseT.RuntimeT.LimitsT.TimeT.ActualVelocityFilterT
						/// </summary>
						/// <param name="beginInit">define the state of the object after the copy constructor

						protected ActualVelocityFilterT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.ActualVelocityFilterT source, bool beginInit, bool excludeExpressions): 
								base(source, beginInit, excludeExpressions)
						{
							// The flags go to the base; the re-binding is unchanged.
							SetFields();
						}
						
						/// <summary>
						/// Cascade init after all expressions are been loaded
						/// </summary>
						protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
						{
							// Defers to the base with no added expressions.
							base.DoInit(calcFactory);
						}

						private void SetFields()
						{
							// Casts must succeed for both keys, or the interface properties cannot
							// be used.
							minimum = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT)Members["Minimum"];
							maximum = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT)Members["Maximum"];
						}

						/// <summary>
						/// Reachable only through IActualVelocityFilterT.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.IActualVelocityFilterT.Minimum
						{
							get
							{
								return minimum; 
							}
						}

						/// <summary>
						/// Reachable only through IActualVelocityFilterT.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.IActualVelocityFilterT.Maximum
						{
							get
							{
								return maximum; 
							}
						}
						
						/// <summary>
						/// Returns this same instance.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.ActualVelocityFilterT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.IActualVelocityFilterT.GetVar()
						{
							return this;
						}
					}
					
					
					/// <summary>
					/// The view callers use for the velocity filter range: two TypeTimeT limits and
					/// the concrete node.
					/// </summary>
					public interface IActualVelocityFilterT
					{
						
						/// <summary>
						/// Read-only access to the lower limit child.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT Minimum
						{
							get;
						}

						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT Maximum
						{
							get;
						}
						
						/// <summary>
						/// GetVar is typed to ActualVelocityFilterT, so no cast is needed to reach
						/// the concrete node.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.ActualVelocityFilterT GetVar();
					}
					
					/// <summary>
					/// Same Minimum, Maximum and GetVar shape as the other time-limit interfaces,
					/// with GetVar typed to TimeT.TimeoutT.
					/// </summary>
					public interface ITimeoutT
					{
						
						/// <summary>
						/// The lower limit, as a TypeTimeT.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT Minimum
						{
							get;
						}

						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeTimeT Maximum
						{
							get;
						}
						
						/// <summary>
						/// Returns the concrete TimeoutT behind the interface.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TimeoutT GetVar();
					}

					/// <summary>
					/// Interface of Trace_T
					/// </summary>
					public interface ITraceT
					{
						
						/// <summary>
						/// ITraceT exposes child interfaces rather than values. A caller goes
						/// through Resolution, Duration or Delay before reaching a Minimum or
						/// Maximum.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.IResolutionT Resolution
						{
							get;
						}

						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.IDurationT Duration
						{
							get;
						}

						/// <summary>
						/// Read-only; the child objects are fixed at construction or copy.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT.IDelayT Delay
						{
							get;
						}
						
						/// <summary>
						/// Returns the concrete TraceT.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.TimeT.TraceT GetVar();
					}
				}

				/// <summary>
				/// FeedConstant_T
				/// </summary>
        [Serializable]
				public class FeedConstantT: Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IFeedConstantT
				{
					/// <summary>
					/// Typed handles to the Technical and Measured ranges, both of type
					/// TypeFeedConstantT.
					/// </summary>
					private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.TechnicalT technical;
					private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.MeasuredT measured;
					
					/// <summary>
					/// Init constructor of CmmoBaseT.RuntimeT.LimitsT.FeedConstantT
					/// </summary>
					public FeedConstantT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) :
							base(name)
					{
						// Set before the two children are created, as in the other init
						// constructors.
						DefaultSaveData = true;
						// The names "Technical" and "Measured" double as the keys read back by
						// SetFields.
						Add(technical = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.TechnicalT("Technical", varFactory));
						Add(measured = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.MeasuredT("Measured", varFactory));
						// Set once both children exist.
						Fixed = true;
					}
					
					/// <summary>
					/// Copy constructor of CmmoBaseT.RuntimeT.LimitsT.FeedConstantT
					/// </summary>
					public FeedConstantT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT source) : base(source)
					{
						// Re-binds technical and measured after the base copy.
						SetFields();
					}
					
					/// <summary>
					/// Copy constructor of CmmoBaseT.RuntimeT.LimitsT.FeedConstantT
					/// </summary>
					/// <param name="beginInit">define the state of the object after the copy constructor

					protected FeedConstantT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT source, bool beginInit, bool excludeExpressions): 
							base(source, beginInit, excludeExpressions)
					{
						// The flags are passed through to the base; the re-binding is identical.
						SetFields();
					}

					/// <summary>
					/// FeedConstantT has no DoInit override; any initialization of its children
					/// happens in their own DoInit.
					/// </summary>
					private void SetFields()
					{
						// Both casts depend on the child types added in the init constructor.
						technical = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.TechnicalT)Members["Technical"];
						measured = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.MeasuredT)Members["Measured"];
					}

					/// <summary>
					/// Visible only through IFeedConstantT; returns the Technical child's
					/// interface.
					/// </summary>
					Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.ITechnicalT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IFeedConstantT.Technical
					{
						get
						{
							return technical; 
						}
					}

					/// <summary>
					/// Visible only through IFeedConstantT; returns the Measured child's interface.
					/// </summary>
					Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.IMeasuredT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IFeedConstantT.Measured
					{
						get
						{
							return measured; 
						}
					}
					
					/// <summary>
					/// Returns this same FeedConstantT.
					/// </summary>
					Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IFeedConstantT.GetVar()
					{
						return this;
					}

					/// <summary>
					/// Technical_T
					/// </summary>
          [Serializable]
					public class TechnicalT: Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.ITechnicalT
					{
						/// <summary>
						/// Limits typed as TypeFeedConstantT rather than TypeTimeT.
						/// </summary>
						private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT minimum;
						private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT maximum;
						
						/// <summary>
						/// Init constructor of CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.TechnicalT
						/// </summary>
						public TechnicalT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) :
								base(name)
						{
							DefaultSaveData = true;
							// Both limits are added before either default is written.
							Add(minimum = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT("Minimum", varFactory));
							Add(maximum = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT("Maximum", varFactory));
							// The defaults are symmetric about zero: from -2147483647.0 to
							// 2147483647.0, so negative values are allowed.
							maximum.SetValue("2147483647.0", null);
							minimum.SetValue("-2147483647.0", null);
							// Set after both defaults.
							Fixed = true;
						}
						
						/// <summary>
						/// Copy constructor of CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.TechnicalT
						/// </summary>
						public TechnicalT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.TechnicalT source) : base(source)
						{
							// Re-binds the fields after the base copy.
							SetFields();
						}
						
						/// <summary>
						/// Copy constructor of CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.TechnicalT
						/// </summary>
						/// <param name="beginInit">define the state of the object after the copy constructor

						protected TechnicalT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.TechnicalT source, bool beginInit, bool excludeExpressions): 
								base(source, beginInit, excludeExpressions)
						{
							// The flags go to the base only.
							SetFields();
						}
						
						/// <summary>
						/// Cascade init after all expressions are been loaded
						/// </summary>
						protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
						{
							// Defers to the base; the Technical range stays at fixed values, not
							// expressions.
							base.DoInit(calcFactory);
						}

						private void SetFields()
						{
							// The casts expect TypeFeedConstantT under both keys.
							minimum = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT)Members["Minimum"];
							maximum = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT)Members["Maximum"];
						}

						/// <summary>
						/// Reachable only through ITechnicalT.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.ITechnicalT.Minimum
						{
							get
							{
								return minimum; 
							}
						}

						/// <summary>
						/// Reachable only through ITechnicalT.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.ITechnicalT.Maximum
						{
							get
							{
								return maximum; 
							}
						}
						
						/// <summary>
						/// Returns this same TechnicalT.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.TechnicalT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.ITechnicalT.GetVar()
						{
							return this;
						}
					}
					
					/// <summary>
					/// Measured_T
					/// </summary>
          [Serializable]
					public class MeasuredT: Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.IMeasuredT
					{
						/// <summary>
						/// Handles to the Measured range. No default is written for either, because
						/// DoInit attaches expressions to both.
						/// </summary>
						private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT minimum;
						private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT maximum;
						
						/// <summary>
						/// Init constructor of CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.MeasuredT
						/// </summary>
						public MeasuredT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) :
								base(name)
						{
							// Set before the children are added, as elsewhere.
							DefaultSaveData = true;
							Add(minimum = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT("Minimum", varFactory));
							Add(maximum = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT("Maximum", varFactory));
							// No SetValue calls here. Until DoInit runs, both limits hold whatever
							// a new TypeFeedConstantT starts with.
							Fixed = true;
						}
						
						/// <summary>
						/// Copy constructor of CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.MeasuredT
						/// </summary>
						public MeasuredT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.MeasuredT source) : base(source)
						{
							// Re-binds the fields; DoInit later uses them, so they must not be
							// null by then.
							SetFields();
						}
						
						/// <summary>
						/// Copy constructor of CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.MeasuredT
						/// </summary>
						/// <param name="beginInit">define the state of the object after the copy constructor

						protected MeasuredT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.MeasuredT source, bool beginInit, bool excludeExpressions): 
								base(source, beginInit, excludeExpressions)
						{
							// The same re-binding. A copy made with these flags passes
							// excludeExpressions to the base, which this class does not read.
							SetFields();
						}
						
						/// <summary>
						/// Cascade init after all expressions are been loaded
						/// </summary>
						protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
						{
							// The base step runs first, and only then are the expressions
							// attached.
							base.DoInit(calcFactory);
							// Maximum follows the configured axis feed at 101 percent. For
							// example, a feed of 20 gives a Maximum of 20 * 1.01 = 20.2. The
							// braced path must name an existing variable, or calcFactory cannot
							// resolve it.
							maximum.AddExpression("{CmmoBase.Data.Configuration.Axis.Feed} * 1.01", calcFactory);
							// Minimum is 99 percent of the same feed, giving a band of plus or
							// minus one percent around it. With a feed of 20, the Minimum is 19.8,
							// so the band is 19.8 through 20.2.
							minimum.AddExpression("{CmmoBase.Data.Configuration.Axis.Feed} * 0.99", calcFactory);
						}

						private void SetFields()
						{
							// The fields must be bound here so that DoInit on a copy attaches the
							// expressions to the copy's own children.
							minimum = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT)Members["Minimum"];
							maximum = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT)Members["Maximum"];
						}

						/// <summary>
						/// Reachable only through IMeasuredT.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.IMeasuredT.Minimum
						{
							get
							{
								return minimum; 
							}
						}

						/// <summary>
						/// Reachable only through IMeasuredT.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.IMeasuredT.Maximum
						{
							get
							{
								return maximum; 
							}
						}
						
						/// <summary>
						/// Returns this same MeasuredT.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.MeasuredT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.IMeasuredT.GetVar()
						{
							return this;
						}
					}
					
					
					/// <summary>
					/// The view of the feed-derived range; it has the same shape as ITechnicalT.
					/// </summary>
					public interface IMeasuredT
					{
						
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT Minimum
						{
							get;
						}

						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT Maximum
						{
							get;
						}
						
						/// <summary>
						/// Returns the concrete MeasuredT.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.MeasuredT GetVar();
					}
					
					
					/// <summary>
					/// The view of the fixed technical range, typed as TypeFeedConstantT.
					/// </summary>
					public interface ITechnicalT
					{
						
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT Minimum
						{
							get;
						}

						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeFeedConstantT Maximum
						{
							get;
						}
						
						/// <summary>
						/// Returns the concrete TechnicalT.
						/// </summary>
						Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.FeedConstantT.TechnicalT GetVar();
					}
				}

				/// <summary>
				/// Acceleration_T
				/// </summary>
        [Serializable]
				public partial class AccelerationT: Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IAccelerationT
				{
					/// <summary>
					/// Typed handles to the four acceleration sub-ranges; the names of these
					/// children are the keys SetFields reads.
					/// </summary>
					private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT.TechnicalT technical;
					private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT.UserT user;
					private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT.DirectModeT directMode;
					private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT.UserNegativeT userNegative;
					
					/// <summary>
					/// Init constructor of CmmoBaseT.RuntimeT.LimitsT.AccelerationT
					/// </summary>
					public AccelerationT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) :
							base(name)
					{
						// Set before any of the four children is added.
						DefaultSaveData = true;
						// Each child is assigned and added in one expression, so the field and the
						// Members entry are the same object.
						Add(technical = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT.TechnicalT("Technical", varFactory));
						Add(user = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT.UserT("User", varFactory));
						Add(directMode = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT.DirectModeT("DirectMode", varFactory));
						Add(userNegative = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT.UserNegativeT("UserNegative", varFactory));
						// Set only once all four children are attached.
						Fixed = true;
					}
					
					/// <summary>
					/// Copy constructor of CmmoBaseT.RuntimeT.LimitsT.AccelerationT
					/// </summary>
					public AccelerationT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT source) : base(source)
					{
						// Re-binds all four fields after the base copy.
						SetFields();
					}
					
					/// <summary>
					/// Copy constructor of CmmoBaseT.RuntimeT.LimitsT.AccelerationT
					/// </summary>
					/// <param name="beginInit">define the state of the object after the copy constructor

					protected AccelerationT(Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT source, bool beginInit, bool excludeExpressions): 
							base(source, beginInit, excludeExpressions)
					{
						// The flags go to the base only; the re-binding is the same as in the
						// public copy constructor.
						SetFields();
					}

					/// <summary>
					/// A new acceleration child needs a matching line here, or its field stays null
					/// in copies.
					/// </summary>
					private void SetFields()
					{
						// Each cast expects the exact child type added under that key.
						technical = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT.TechnicalT)Members["Technical"];
						user = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT.UserT)Members["User"];
						directMode = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT.DirectModeT)Members["DirectMode"];
						userNegative = (Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT.UserNegativeT)Members["UserNegative"];
					}

					/// <summary>
					/// Visible only through IAccelerationT.
					/// </summary>
					Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT.ITechnicalT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IAccelerationT.Technical
					{
						get
						{
							return technical; 
						}
					}

					/// <summary>
					/// Visible only through IAccelerationT.
					/// </summary>
					Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT.IUserT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IAccelerationT.User
					{
						get
						{
							return user; 
						}
					}

					/// <summary>
					/// Visible only through IAccelerationT.
					/// </summary>
					Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT.IDirectModeT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IAccelerationT.DirectMode
					{
						get
						{
							return directMode; 
						}
					}

					/// <summary>
					/// Visible only through IAccelerationT.
					/// </summary>
					Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT.IUserNegativeT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IAccelerationT.UserNegative
					{
						get
						{
							return userNegative; 
						}
					}
					
					/// <summary>
					/// Returns this same AccelerationT.
					/// </summary>
					Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IAccelerationT.GetVar()
					{
						return this;
					}

					/// <summary>
					/// Technical_T
					/// </summary>
          [Serializable]
					public partial class TechnicalT: Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.AccelerationT.ITechnicalT
					{
						/// <summary>
						/// Limits typed as TypeAccelerationT.
						/// </summary>
						private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeAccelerationT minimum;
						private Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeAccelerationT maximum;
						
						/// <summary>
						/// Init constructor of CmmoBaseT.RuntimeT.LimitsT.AccelerationT.TechnicalT
						/// </summary>
						public TechnicalT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) :
								base(name)
						{
							DefaultSaveData = true;
							// Both limits are added before their defaults are written.
							Add(minimum = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeAccelerationT("Minimum", varFactory));
							Add(maximum = new Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.TypeAccelerationT("Maximum", varFactory));
							// Same symmetric default range as the feed constant's Technical node,
							// from -2147483647.0 to 2147483647.0, but typed as TypeAccelerationT.
							maximum.SetValue("2147483647.0", null);
							minimum.SetValue("-2147483647.0", null);
							// Set after both defaults, completing the acceleration Technical node.
							Fixed = true;
						}
					}
				}
			}
			}
		}
	}
}
#pragma warning restore 1591
