/*
 * Defines limit groups nested under CMAXVarsT.TypeLimitsT.TechnicalT: diameter, fitting position,
 * amplification, time, pressure, length, acceleration and position. Each group is a complex
 * variable holding a DoubleVar Minimum and a DoubleVar Maximum. The name constructor creates both
 * members, gives them literal defaults of -500000000 and 500000000, sets DefaultSaveData on the
 * group and on both members, and sets Fixed. The copy constructors instead rebind the private
 * fields to the members already present, looking them up by name. DoInit then attaches expressions
 * that compute each bound from the axis-specific DeviceFactor of the matching SystemOfMeasurement
 * entry. The interfaces at the end expose the two bounds and, through GetVar, the concrete group.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX{
	using Zallevia.Common;
	using Zallevia.EditorSDK.Data;

	using Zallevia.TORNETOR.PlugInBase;
	using Zallevia.TORNETOR.PlugInBase.Communication;
	using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol;

	using Zallevia.TORNETOR.PlugInBase.Drives;

	/// <summary>
	/// Container for all CMAX Plug-In variables.
	/// </summary>
	public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
	{
      /// <summary CType="Collection">
      /// The CType of the collection is ComplexVar.
      /// </summary> 
	/// <layer>Plugin</layer>
	public partial class TypeLimitsT : GenBaseComplexVar, CMAXVarsT.ITypeLimitsT
	{
	/// <summary CType="Collection">
	/// The CType of the collection is ComplexVar.
	/// </summary> 
	/// <layer>Plugin</layer>
	public partial class TechnicalT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.ITechnicalT
	{
	/// <summary CType="Collection">
	/// The CType of the collection is ComplexVar.
	/// </summary> 
	/// <layer>Plugin</layer>
	public class DiameterT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.TechnicalT.IDiameterT
{
   /// <summary>
   /// These fields are shortcuts to objects owned by the member collection. They are set by the Add
   /// calls in the name constructor or by SetFields in the copy constructors.
   /// </summary>
   private DoubleVar minimum;
   private DoubleVar maximum;

   /// <summary>
   /// Builds a fresh group. Both members are registered under the names Minimum and Maximum, and
   /// SetFields depends on exactly those names when a copy is made.
   /// </summary>
   public DiameterT( string name, VariantFactory varFactory )
      : base( name )
   {
      DefaultSaveData = true;
      // Add receives the same instance that is assigned to the field, so the field and the
      // collection entry are one object. Renaming the string here needs the same change in
      // SetFields, or copies will fail to find the member.
      Add( minimum = new DoubleVar( "Minimum" ) );
      Add( maximum = new DoubleVar( "Maximum" ) );

      minimum.DefaultSaveData = true;
      // The default is passed as text with a null second argument. It is set in the constructor,
      // ahead of any expression that DoInit adds.
      minimum.SetValue( "-500000000", null );

      maximum.DefaultSaveData = true;
      maximum.SetValue( "500000000", null );

      // Fixed is set only after both Add calls have run.
      Fixed = true;
   }

   /// <summary>
   /// Copy constructor. This path never creates the members itself, so SetFields must look them up
   /// after base(source). Without it, the interface getters would return null.
   /// </summary>
   public DiameterT( TypeLimitsT.TechnicalT.DiameterT source )
      : base( source )
   {
      SetFields();
   }

   /// <summary>
   /// beginInit and excludeExpressions are forwarded unchanged to the base, and the fields are then
   /// rebound the same way as in the public copy constructor.
   /// </summary>
   protected DiameterT( TypeLimitsT.TechnicalT.DiameterT source, bool beginInit, bool excludeExpressions )
      : base( source, beginInit, excludeExpressions )
   {
      SetFields();
   }

   /// <summary>
   /// The base runs first. Each bound is then given an expression evaluated per axis:
   /// GetAxisIndex(this) selects the entry in CMAX.Axis, and that axis's Diameter DeviceFactor both
   /// divides the numerator and, through Log10, supplies Round's second argument.
   /// </summary>
   protected override void DoInit( CalculatorFactory calcFactory )
   {
      base.DoInit( calcFactory );
      // Example: with a DeviceFactor of 1000 the quotient is -2147483.648, and Log10(1000) = 3
      // goes to Round. With a factor of 10 the quotient is -214748364.8 and the second argument is
      // 1.
      minimum.AddExpression( "Round(-2147483648.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Diameter.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Diameter.Factor.DeviceFactor))", calcFactory );
      // The numerator here is one smaller in magnitude than the minimum's, so the bounds are not
      // mirror images. With a factor of 1000 the quotient is 2147483.647, against -2147483.648 for
      // the minimum.
      maximum.AddExpression( "Round(2147483647.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Diameter.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Diameter.Factor.DeviceFactor))", calcFactory );
   }

   /// <summary>
   /// Rebinds the fields to existing members by name. Each entry must be a DoubleVar, otherwise the
   /// cast throws InvalidCastException.
   /// </summary>
   private void SetFields()
   {
      minimum = (DoubleVar) Members[ "Minimum" ];
      maximum = (DoubleVar) Members[ "Maximum" ];
   }

   #region IDiameterT Members

   /// <summary>
   /// Explicit implementation: Minimum and Maximum are reachable only through an IDiameterT
   /// reference, not through a variable typed DiameterT.
   /// </summary>
   DoubleVar CMAXVarsT.TypeLimitsT.TechnicalT.IDiameterT.Minimum
   {
      get { return minimum; }
   }

   DoubleVar CMAXVarsT.TypeLimitsT.TechnicalT.IDiameterT.Maximum
   {
      get { return maximum; }
   }

   #endregion

   #region IDiameterT Members

   /// <summary>
   /// Returns this same instance, so code that holds only the interface can reach the concrete
   /// DiameterT.
   /// </summary>
   CMAXVarsT.TypeLimitsT.TechnicalT.DiameterT CMAXVarsT.TypeLimitsT.TechnicalT.IDiameterT.GetVar()
   {
           return this;
   }

   #endregion
}
		/// <summary CType="Collection">
		/// The CType of the collection is ComplexVar.
		/// </summary> 
		/// <layer>Plugin</layer>
		public class FittingPositionT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.TechnicalT.IFittingPositionT
{
   /// <summary>
   /// These fields point at the same objects that are stored in the member collection. They are not
   /// separate copies.
   /// </summary>
   private DoubleVar minimum;
   private DoubleVar maximum;

   /// <summary>
   /// Creates the Maximum and Minimum members under the names that SetFields later looks up.
   /// </summary>
   public FittingPositionT( string name, VariantFactory varFactory )
      : base( name )
   {
      DefaultSaveData = true;
      Add( minimum = new DoubleVar( "Minimum" ) );
      Add( maximum = new DoubleVar( "Maximum" ) );

      // Maximum gets its default before Minimum here. Each value is set on its own member, so the
      // order does not matter between them.
      maximum.DefaultSaveData = true;
      maximum.SetValue( "500000000", null );

      minimum.DefaultSaveData = true;
      minimum.SetValue( "-500000000", null );

      Fixed = true;
   }

   /// <summary>
   /// The fields are unassigned after base(source) until SetFields binds them to the copied
   /// members.
   /// </summary>
   public FittingPositionT( TypeLimitsT.TechnicalT.FittingPositionT source )
      : base( source )
   {
      SetFields();
   }

   protected FittingPositionT( TypeLimitsT.TechnicalT.FittingPositionT source, bool beginInit, bool excludeExpressions )
      : base( source, beginInit, excludeExpressions )
   {
      SetFields();
   }

   /// <summary>
   /// Both bounds follow the FittingPosition DeviceFactor of the axis returned by
   /// GetAxisIndex(this), so two groups on different axes can get different limits.
   /// </summary>
   protected override void DoInit( CalculatorFactory calcFactory )
   {
      base.DoInit( calcFactory );
      // Example: with a DeviceFactor of 100 the quotient is 2147483647 / 100 = 21474836.47, and
      // Log10(100) = 2 is Round's second argument.
      maximum.AddExpression( "Round(2147483647.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.FittingPosition.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.FittingPosition.Factor.DeviceFactor))", calcFactory );
      // Example: with the same factor of 100 the quotient is -21474836.48.
      minimum.AddExpression( "Round(-2147483648.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.FittingPosition.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.FittingPosition.Factor.DeviceFactor))", calcFactory );
   }

   /// <summary>
   /// Uses the same names that the name constructor passed to the DoubleVar constructors. A
   /// mismatch would surface here as a failed lookup or cast.
   /// </summary>
   private void SetFields()
   {
      minimum = (DoubleVar) Members[ "Minimum" ];
      maximum = (DoubleVar) Members[ "Maximum" ];
   }

   #region IFittingPositionT Members

   /// <summary>
   /// Hands out the member object itself, so a caller can change the bound through it, for example
   /// with SetValue.
   /// </summary>
   DoubleVar CMAXVarsT.TypeLimitsT.TechnicalT.IFittingPositionT.Minimum
   {
      get { return minimum; }
   }

   DoubleVar CMAXVarsT.TypeLimitsT.TechnicalT.IFittingPositionT.Maximum
   {
      get { return maximum; }
   }

   #endregion

   #region IFittingPositionT Members

   /// <summary>
   /// Returns this same object typed as FittingPositionT.
   /// </summary>
   CMAXVarsT.TypeLimitsT.TechnicalT.FittingPositionT CMAXVarsT.TypeLimitsT.TechnicalT.IFittingPositionT.GetVar()
   {
           return this;
   }

   #endregion
}
		/// <summary CType="Collection">
		/// The CType of the collection is ComplexVar.
		/// </summary> 
		/// <layer>Plugin</layer>
		public class AmplificationT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.TechnicalT.IAmplificationT
{
   private DoubleVar minimum;
   private DoubleVar maximum;

   /// <summary>
   /// Same layout as the other groups: two DoubleVar members with text defaults, saved by default,
   /// and the group marked Fixed.
   /// </summary>
   public AmplificationT( string name, VariantFactory varFactory )
      : base( name )
   {
      DefaultSaveData = true;
      Add( minimum = new DoubleVar( "Minimum" ) );
      Add( maximum = new DoubleVar( "Maximum" ) );

      maximum.DefaultSaveData = true;
      maximum.SetValue( "500000000", null );

      minimum.DefaultSaveData = true;
      minimum.SetValue( "-500000000", null );

      Fixed = true;
   }

   /// <summary>
   /// Rebinds the fields after the base copy, because this path creates no members of its own.
   /// </summary>
   public AmplificationT( TypeLimitsT.TechnicalT.AmplificationT source )
      : base( source )
   {
      SetFields();
   }

   protected AmplificationT( TypeLimitsT.TechnicalT.AmplificationT source, bool beginInit, bool excludeExpressions )
      : base( source, beginInit, excludeExpressions )
   {
      SetFields();
   }

   /// <summary>
   /// The divisor and the Round argument come from the Amplification factor of the current axis.
   /// </summary>
   protected override void DoInit( CalculatorFactory calcFactory )
   {
      base.DoInit( calcFactory );
      // With a DeviceFactor of 1 the quotient is 2147483647 and Log10(1) = 0. With 0.1 the
      // quotient is 21474836470 and the second argument is -1.
      maximum.AddExpression( "Round(2147483647.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Amplification.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Amplification.Factor.DeviceFactor))", calcFactory );
      // The second argument is a whole number only when DeviceFactor is a power of ten. With a
      // factor of 2, Log10 gives about 0.301.
      minimum.AddExpression( "Round(-2147483648.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Amplification.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Amplification.Factor.DeviceFactor))", calcFactory );
   }

   /// <summary>
   /// Called by both copy constructors. Only the name-based lookup connects the fields to the
   /// copied members.
   /// </summary>
   private void SetFields()
   {
      minimum = (DoubleVar) Members[ "Minimum" ];
      maximum = (DoubleVar) Members[ "Maximum" ];
   }

   #region IAmplificationT Members

   /// <summary>
   /// Reachable only through IAmplificationT. This getter and Maximum return the members bound by
   /// the constructor or by SetFields.
   /// </summary>
   DoubleVar CMAXVarsT.TypeLimitsT.TechnicalT.IAmplificationT.Minimum
   {
      get { return minimum; }
   }

   DoubleVar CMAXVarsT.TypeLimitsT.TechnicalT.IAmplificationT.Maximum
   {
      get { return maximum; }
   }

   #endregion

   #region IAmplificationT Members

   /// <summary>
   /// Lets interface holders get back the concrete AmplificationT without a cast.
   /// </summary>
   CMAXVarsT.TypeLimitsT.TechnicalT.AmplificationT CMAXVarsT.TypeLimitsT.TechnicalT.IAmplificationT.GetVar()
   {
           return this;
   }

   #endregion
}
		/// <summary CType="Collection">
		/// The CType of the collection is ComplexVar.
		/// </summary> 
		/// <layer>Plugin</layer>
		public class TimeT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.TechnicalT.ITimeT
{
   private DoubleVar minimum;
   private DoubleVar maximum;

   /// <summary>
   /// The Time group is built like its siblings, with the same literal defaults.
   /// </summary>
   public TimeT( string name, VariantFactory varFactory )
      : base( name )
   {
      DefaultSaveData = true;
      Add( minimum = new DoubleVar( "Minimum" ) );
      Add( maximum = new DoubleVar( "Maximum" ) );

      maximum.DefaultSaveData = true;
      maximum.SetValue( "500000000", null );

      minimum.DefaultSaveData = true;
      minimum.SetValue( "-500000000", null );

      Fixed = true;
   }

   /// <summary>
   /// After base(source), SetFields binds the fields to the copied Minimum and Maximum entries.
   /// </summary>
   public TimeT( TypeLimitsT.TechnicalT.TimeT source )
      : base( source )
   {
      SetFields();
   }

   /// <summary>
   /// Protected variant that passes both flags straight to the base constructor.
   /// </summary>
   protected TimeT( TypeLimitsT.TechnicalT.TimeT source, bool beginInit, bool excludeExpressions )
      : base( source, beginInit, excludeExpressions )
   {
      SetFields();
   }

   /// <summary>
   /// The Time DeviceFactor of this object's axis drives both bounds.
   /// </summary>
   protected override void DoInit( CalculatorFactory calcFactory )
   {
      base.DoInit( calcFactory );
      // Example: with a DeviceFactor of 1000 the quotient is 2147483.647, and 3 is passed to
      // Round.
      maximum.AddExpression( "Round(2147483647.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Time.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Time.Factor.DeviceFactor))", calcFactory );
      minimum.AddExpression( "Round(-2147483648.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Time.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Time.Factor.DeviceFactor))", calcFactory );
   }

   /// <summary>
   /// The casts here assume that the copied members are still DoubleVar instances.
   /// </summary>
   private void SetFields()
   {
      minimum = (DoubleVar) Members[ "Minimum" ];
      maximum = (DoubleVar) Members[ "Maximum" ];
   }

   #region ITimeT Members

   /// <summary>
   /// Explicit interface property that returns the bound member rather than a numeric value.
   /// </summary>
   DoubleVar CMAXVarsT.TypeLimitsT.TechnicalT.ITimeT.Minimum
   {
      get { return minimum; }
   }

   DoubleVar CMAXVarsT.TypeLimitsT.TechnicalT.ITimeT.Maximum
   {
      get { return maximum; }
   }

   #endregion

   #region ITimeT Members

   /// <summary>
   /// Returns the receiver itself.
   /// </summary>
   CMAXVarsT.TypeLimitsT.TechnicalT.TimeT CMAXVarsT.TypeLimitsT.TechnicalT.ITimeT.GetVar()
   {
           return this;
   }

   #endregion
}
		/// <summary CType="Collection">
		/// The CType of the collection is ComplexVar.
		/// </summary> 
		/// <layer>Plugin</layer>
		public class PressureT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.TechnicalT.IPressureT
{
   private DoubleVar minimum;
   private DoubleVar maximum;

   /// <summary>
   /// The Pressure group uses the same constructor defaults. Only its DoInit expressions differ
   /// from the other groups.
   /// </summary>
   public PressureT( string name, VariantFactory varFactory )
      : base( name )
   {
      DefaultSaveData = true;
      Add( minimum = new DoubleVar( "Minimum" ) );
      Add( maximum = new DoubleVar( "Maximum" ) );

      maximum.DefaultSaveData = true;
      maximum.SetValue( "500000000", null );

      minimum.DefaultSaveData = true;
      minimum.SetValue( "-500000000", null );

      Fixed = true;
   }

   /// <summary>
   /// The fields are bound by name because the copy path does not run the Add calls.
   /// </summary>
   public PressureT( TypeLimitsT.TechnicalT.PressureT source )
      : base( source )
   {
      SetFields();
   }

   protected PressureT( TypeLimitsT.TechnicalT.PressureT source, bool beginInit, bool excludeExpressions )
      : base( source, beginInit, excludeExpressions )
   {
      SetFields();
   }

   /// <summary>
   /// Unlike the other groups, Pressure does not divide and round inline. It hands the raw
   /// numerator and the factor to MapToDisplayValue, so its bounds follow whatever mapping that
   /// function applies.
   /// </summary>
   protected override void DoInit( CalculatorFactory calcFactory )
   {
      base.DoInit( calcFactory );
      // The numerator is the same as in the other groups' maximum, and the factor comes from
      // Pressure on the current axis.
      maximum.AddExpression( "MapToDisplayValue(2147483647.0 , {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Pressure.Factor.DeviceFactor})", calcFactory );
      minimum.AddExpression( "MapToDisplayValue(-2147483648.0 , {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Pressure.Factor.DeviceFactor})", calcFactory );
   }

   /// <summary>
   /// Casts the named entries back to DoubleVar for the fields.
   /// </summary>
   private void SetFields()
   {
      minimum = (DoubleVar) Members[ "Minimum" ];
      maximum = (DoubleVar) Members[ "Maximum" ];
   }

   #region IPressureT Members

   /// <summary>
   /// Returns the Minimum member that was bound by the constructor or by SetFields.
   /// </summary>
   DoubleVar CMAXVarsT.TypeLimitsT.TechnicalT.IPressureT.Minimum
   {
      get { return minimum; }
   }

   DoubleVar CMAXVarsT.TypeLimitsT.TechnicalT.IPressureT.Maximum
   {
      get { return maximum; }
   }

   #endregion

   #region IPressureT Members

   /// <summary>
   /// Returns this PressureT instance.
   /// </summary>
   CMAXVarsT.TypeLimitsT.TechnicalT.PressureT CMAXVarsT.TypeLimitsT.TechnicalT.IPressureT.GetVar()
   {
           return this;
   }

   #endregion
}
		/// <summary CType="Collection">
		/// The CType of the collection is ComplexVar.
		/// </summary> 
		/// <layer>Plugin</layer>
		public class LengthT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.TechnicalT.ILengthT
{
   private DoubleVar minimum;
   private DoubleVar maximum;

   /// <summary>
   /// Creates the Length bounds with the same defaults as the other groups.
   /// </summary>
   public LengthT( string name, VariantFactory varFactory )
      : base( name )
   {
      DefaultSaveData = true;
      Add( minimum = new DoubleVar( "Minimum" ) );
      Add( maximum = new DoubleVar( "Maximum" ) );

      maximum.DefaultSaveData = true;
      maximum.SetValue( "500000000", null );

      minimum.DefaultSaveData = true;
      minimum.SetValue( "-500000000", null );

      Fixed = true;
   }

   /// <summary>
   /// The fields stay null until SetFields runs after base(source).
   /// </summary>
   public LengthT( TypeLimitsT.TechnicalT.LengthT source )
      : base( source )
   {
      SetFields();
   }

   protected LengthT( TypeLimitsT.TechnicalT.LengthT source, bool beginInit, bool excludeExpressions )
      : base( source, beginInit, excludeExpressions )
   {
      SetFields();
   }

   /// <summary>
   /// The Length DeviceFactor of the axis found by GetAxisIndex(this) scales both bounds.
   /// </summary>
   protected override void DoInit( CalculatorFactory calcFactory )
   {
      base.DoInit( calcFactory );
      // Example: with a DeviceFactor of 10000 the quotient is 214748.3647, and Log10(10000) = 4.
      maximum.AddExpression( "Round(2147483647.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Length.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Length.Factor.DeviceFactor))", calcFactory );
      minimum.AddExpression( "Round(-2147483648.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Length.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Length.Factor.DeviceFactor))", calcFactory );
   }

   /// <summary>
   /// Relies on the member names set in the name constructor.
   /// </summary>
   private void SetFields()
   {
      minimum = (DoubleVar) Members[ "Minimum" ];
      maximum = (DoubleVar) Members[ "Maximum" ];
   }

   #region ILengthT Members

   /// <summary>
   /// Exposes the bound object only through ILengthT.
   /// </summary>
   DoubleVar CMAXVarsT.TypeLimitsT.TechnicalT.ILengthT.Minimum
   {
      get { return minimum; }
   }

   DoubleVar CMAXVarsT.TypeLimitsT.TechnicalT.ILengthT.Maximum
   {
      get { return maximum; }
   }

   #endregion

   #region ILengthT Members

   /// <summary>
   /// Returns the concrete LengthT behind the interface.
   /// </summary>
   CMAXVarsT.TypeLimitsT.TechnicalT.LengthT CMAXVarsT.TypeLimitsT.TechnicalT.ILengthT.GetVar()
   {
           return this;
   }

   #endregion
}
		/// <summary CType="Collection">
		/// The CType of the collection is ComplexVar.
		/// </summary> 
		/// <layer>Plugin</layer>
		public class AccelerationT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.TechnicalT.IAccelerationT
{
   private DoubleVar minimum;
   private DoubleVar maximum;

   /// <summary>
   /// The Acceleration group follows the shared pattern of defaults, DefaultSaveData and Fixed.
   /// </summary>
   public AccelerationT( string name, VariantFactory varFactory )
      : base( name )
   {
      DefaultSaveData = true;
      Add( minimum = new DoubleVar( "Minimum" ) );
      Add( maximum = new DoubleVar( "Maximum" ) );

      maximum.DefaultSaveData = true;
      maximum.SetValue( "500000000", null );

      minimum.DefaultSaveData = true;
      minimum.SetValue( "-500000000", null );

      Fixed = true;
   }

   /// <summary>
   /// The copy constructor rebinds the fields because it adds no members itself.
   /// </summary>
   public AccelerationT( TypeLimitsT.TechnicalT.AccelerationT source )
      : base( source )
   {
      SetFields();
   }

   protected AccelerationT( TypeLimitsT.TechnicalT.AccelerationT source, bool beginInit, bool excludeExpressions )
      : base( source, beginInit, excludeExpressions )
   {
      SetFields();
   }

   /// <summary>
   /// Both expressions read the Acceleration factor of the same axis entry.
   /// </summary>
   protected override void DoInit( CalculatorFactory calcFactory )
   {
      base.DoInit( calcFactory );
      // Example: with a DeviceFactor of 100 the quotient is 21474836.47, with a Round argument of
      // 2.
      maximum.AddExpression( "Round(2147483647.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Acceleration.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Acceleration.Factor.DeviceFactor))", calcFactory );
      minimum.AddExpression( "Round(-2147483648.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Acceleration.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Acceleration.Factor.DeviceFactor))", calcFactory );
   }

   /// <summary>
   /// A name mismatch with the constructor would break every copy of this group.
   /// </summary>
   private void SetFields()
   {
      minimum = (DoubleVar) Members[ "Minimum" ];
      maximum = (DoubleVar) Members[ "Maximum" ];
   }

   #region IAccelerationT Members

   /// <summary>
   /// Explicit interface getter that returns the live member.
   /// </summary>
   DoubleVar CMAXVarsT.TypeLimitsT.TechnicalT.IAccelerationT.Minimum
   {
      get { return minimum; }
   }

   DoubleVar CMAXVarsT.TypeLimitsT.TechnicalT.IAccelerationT.Maximum
   {
      get { return maximum; }
   }

   #endregion

   #region IAccelerationT Members

   /// <summary>
   /// Returns this AccelerationT.
   /// </summary>
   CMAXVarsT.TypeLimitsT.TechnicalT.AccelerationT CMAXVarsT.TypeLimitsT.TechnicalT.IAccelerationT.GetVar()
   {
           return this;
   }

   #endregion
}
		/// <summary CType="Collection">
		/// The CType of the collection is ComplexVar.
		/// </summary> 
		/// <layer>Plugin</layer>
		public class PositionT : GenBaseComplexVar, CMAXVarsT.TypeLimitsT.TechnicalT.IPositionT
{
   private DoubleVar minimum;
   private DoubleVar maximum;

   /// <summary>
   /// Position sets Minimum before Maximum. The defaults are the same as in the other groups.
   /// </summary>
   public PositionT( string name, VariantFactory varFactory )
      : base( name )
   {
      DefaultSaveData = true;
      Add( minimum = new DoubleVar( "Minimum" ) );
      Add( maximum = new DoubleVar( "Maximum" ) );

      minimum.DefaultSaveData = true;
      minimum.SetValue( "-500000000", null );

      maximum.DefaultSaveData = true;
      maximum.SetValue( "500000000", null );

      Fixed = true;
   }

   /// <summary>
   /// Binds the fields to the members carried over by base(source).
   /// </summary>
   public PositionT( TypeLimitsT.TechnicalT.PositionT source )
      : base( source )
   {
      SetFields();
   }

   protected PositionT( TypeLimitsT.TechnicalT.PositionT source, bool beginInit, bool excludeExpressions )
      : base( source, beginInit, excludeExpressions )
   {
      SetFields();
   }

   /// <summary>
   /// Position bounds come from the Position DeviceFactor of this object's axis.
   /// </summary>
   protected override void DoInit( CalculatorFactory calcFactory )
   {
      base.DoInit( calcFactory );
      // Example: with a DeviceFactor of 1000 the quotient is -2147483.648, and 3 goes to Round.
      minimum.AddExpression( "Round(-2147483648.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Position.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Position.Factor.DeviceFactor))", calcFactory );
      maximum.AddExpression( "Round(2147483647.0 / {CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Position.Factor.DeviceFactor},Log10(CMAX.Axis[GetAxisIndex(this)].SystemOfMeasurement.Position.Factor.DeviceFactor))", calcFactory );
   }

   /// <summary>
   /// Same name-based rebinding as in the sibling groups.
   /// </summary>
   private void SetFields()
   {
      minimum = (DoubleVar) Members[ "Minimum" ];
      maximum = (DoubleVar) Members[ "Maximum" ];
   }

   #region IPositionT Members

   /// <summary>
   /// The getters return the member objects, not copies.
   /// </summary>
   DoubleVar CMAXVarsT.TypeLimitsT.TechnicalT.IPositionT.Minimum
   {
      get { return minimum; }
   }

   DoubleVar CMAXVarsT.TypeLimitsT.TechnicalT.IPositionT.Maximum
   {
      get { return maximum; }
   }

   #endregion

   #region IPositionT Members

   /// <summary>
   /// Returns this PositionT instance.
   /// </summary>
   CMAXVarsT.TypeLimitsT.TechnicalT.PositionT CMAXVarsT.TypeLimitsT.TechnicalT.IPositionT.GetVar()
   {
           return this;
   }

   #endregion
}

		/// <summary>
		/// Interface for AccelerationT
		/// </summary>
		public interface IAccelerationT
		{
			/// <summary>
			/// Every interface in this group has this same shape: a Minimum and a Maximum DoubleVar
			/// getter plus a GetVar typed to its own class.
			/// </summary>
			DoubleVar Minimum{ get;}
			DoubleVar Maximum{ get;}
			/// <summary>
			/// AccelerationT implements this by returning itself.
			/// </summary>
			CMAXVarsT.TypeLimitsT.TechnicalT.AccelerationT GetVar();
		}

		/// <summary>
		/// Interface for AmplificationT
		/// </summary>
		public interface IAmplificationT
		{
			DoubleVar Minimum{ get;}
			DoubleVar Maximum{ get;}
			/// <summary>
			/// AmplificationT's implementation returns this same instance.
			/// </summary>
			CMAXVarsT.TypeLimitsT.TechnicalT.AmplificationT GetVar();
		}

		/// <summary>
		/// Interface for DiameterT
		/// </summary>
		public interface IDiameterT
		{
			DoubleVar Minimum{ get;}
			DoubleVar Maximum{ get;}
			/// <summary>
			/// DiameterT implements this by returning itself.
			/// </summary>
			CMAXVarsT.TypeLimitsT.TechnicalT.DiameterT GetVar();
		}

		/// <summary>
		/// Interface for FittingPositionT
		/// </summary>
		public interface IFittingPositionT
		{
			DoubleVar Minimum{ get;}
			DoubleVar Maximum{ get;}
			/// <summary>
			/// FittingPositionT's implementation returns this same instance.
			/// </summary>
			CMAXVarsT.TypeLimitsT.TechnicalT.FittingPositionT GetVar();
		}

		/// <summary>
		/// Interface for ForceRampT
		/// </summary>
		public interface IForceRampT
		{
			DoubleVar Minimum{ get;}
			DoubleVar Maximum{ get;}
			/// <summary>
			/// Typed to ForceRampT, with the same two bound getters as the sibling interfaces.
			/// </summary>
			CMAXVarsT.TypeLimitsT.TechnicalT.ForceRampT GetVar();
		}

		/// <summary>
		/// Interface for ForceT
		/// </summary>
		public interface IForceT
		{
			DoubleVar Minimum{ get;}
			DoubleVar Maximum{ get;}
			/// <summary>
			/// Typed to ForceT, with the same two bound getters as the sibling interfaces.
			/// </summary>
			CMAXVarsT.TypeLimitsT.TechnicalT.ForceT GetVar();
		}

		/// <summary>
		/// Interface for LengthT
		/// </summary>
		public interface ILengthT
		{
			DoubleVar Minimum{ get;}
			DoubleVar Maximum{ get;}
			/// <summary>
			/// LengthT implements this by returning itself.
			/// </summary>
			CMAXVarsT.TypeLimitsT.TechnicalT.LengthT GetVar();
		}

		/// <summary>
		/// Interface for MassT
		/// </summary>
		public interface IMassT
		{
			DoubleVar Minimum{ get;}
			DoubleVar Maximum{ get;}
			/// <summary>
			/// Typed to MassT, with the same two bound getters as the sibling interfaces.
			/// </summary>
			CMAXVarsT.TypeLimitsT.TechnicalT.MassT GetVar();
		}

		/// <summary>
		/// Interface for PositionT
		/// </summary>
		public interface IPositionT
		{
			DoubleVar Minimum{ get;}
			DoubleVar Maximum{ get;}
			/// <summary>
			/// PositionT implements this by returning itself.
			/// </summary>
			CMAXVarsT.TypeLimitsT.TechnicalT.PositionT GetVar();
		}

		/// <summary>
		/// Interface for PressureT
		/// </summary>
		public interface IPressureT
		{
			DoubleVar Minimum{ get;}
			DoubleVar Maximum{ get;}
			/// <summary>
			/// PressureT implements this by returning itself, even though its bounds are computed
			/// through MapToDisplayValue.
			/// </summary>
			CMAXVarsT.TypeLimitsT.TechnicalT.PressureT GetVar();
		}

		/// <summary>
		/// Interface for TimeT
		/// </summary>
		public interface ITimeT
		{
			DoubleVar Minimum{ get;}
			DoubleVar Maximum{ get;}
			/// <summary>
			/// TimeT implements this by returning itself.
			/// </summary>
			CMAXVarsT.TypeLimitsT.TechnicalT.TimeT GetVar();
		}

		/// <summary>
		/// Interface for VelocityT
		/// </summary>
		public interface IVelocityT
		{
			DoubleVar Minimum{ get;}
			DoubleVar Maximum{ get;}
			/// <summary>
			/// Typed to VelocityT, with the same two bound getters as the sibling interfaces.
			/// </summary>
			CMAXVarsT.TypeLimitsT.TechnicalT.VelocityT GetVar();
		}
		}
		}
	}
}
