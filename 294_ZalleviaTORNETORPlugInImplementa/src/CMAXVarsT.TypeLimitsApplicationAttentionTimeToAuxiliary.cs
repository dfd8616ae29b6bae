using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMAXVarsT
    {
        /// <summary>
        /// complexvar TypeLimitsT
        /// </summary>
        public partial class TypeLimitsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ITypeLimitsT
        {
            public partial class ApplicationT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IApplicationT
            {
		        /// <summary>
		        /// attention time
		        /// </summary>
                public class AttentionTimeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IAttentionTimeT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    private TypeTimeUnlimitedT minimum = null;
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    private TypeTimeUnlimitedT maximum = null;

                    /// <summary>
                    /// Constructor
                    /// </summary>
                    /// <param name="name">property name</param>
                    /// <param name="varFactory">Variable factory</param>
                    public AttentionTimeT(string name,
                                    Zallevia.EditorSDK.Data.VariantFactory varFactory)
                        : base(name)
                    {
                        // The Minimum/Maximum pair is built the same way in every limit class in
                        // this file. Only the unlimited value type differs.
                        DefaultSaveData = true;
                        // "Minimum" and "Maximum" must stay identical to the keys read in
                        // SetFields, or copies of this object cannot find their members.
                        minimum = new TypeTimeUnlimitedT("Minimum", varFactory);
                        Add(minimum);
                        maximum = new TypeTimeUnlimitedT("Maximum", varFactory);
                        Add(maximum);
                        // Fixed is set only after both bounds are added, so the member set is
                        // complete when the flag goes on.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor
                    /// </summary>
                    /// <param name="source">This object will be copied</param>
                    public AttentionTimeT(AttentionTimeT source)
                        : base(source)
                    {
                        // The base constructor copies the member collection. The fields still
                        // point nowhere, so they are looked up again by name.
                        SetFields();
                    }

                    /// <summary>
                    /// Copy constructor
                    /// </summary>
                    /// <param name="source">This object will be copied</param>
                    /// <param name="beginInit">action parameter, - true if copy should be done, otherwise false</param>
                    /// <param name="excludeExpressions">action parameter, - true if to exclude expression on copying, otherwise false</param>
                    protected AttentionTimeT(AttentionTimeT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // This does the same rebinding for the protected copy overload that
                        // derived copies use.
                        SetFields();
                    }

                    /// <summary>
                    /// Sets the members of the class
                    /// </summary>
                    private void SetFields()
                    {
                        // The cast requires each member stored under this key to be a
                        // TypeTimeUnlimitedT. A member of another type under the same name makes
                        // the copy fail here.
                        minimum = (TypeTimeUnlimitedT)Members["Minimum"];
                        maximum = (TypeTimeUnlimitedT)Members["Maximum"];
                   }

                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeTimeUnlimitedT IAttentionTimeT.Minimum
                    {
                        // The interface members are implemented explicitly. They can only be
                        // reached through IAttentionTimeT, not through an AttentionTimeT
                        // reference.
                        get { return minimum; }
                    }

                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeTimeUnlimitedT IAttentionTimeT.Maximum
                    {
                        get { return maximum; }
                    }

                   /// <summary>
                   /// Returns this value
                   /// </summary>
                   /// <returns>this value</returns>
                    AttentionTimeT IAttentionTimeT.GetVar()
                    {
                        // This returns the same instance, not a copy. Changes made through the
                        // result affect this object.
                        return this;
                    }
                }

		        /// <summary>
		        /// piston rod diameter
		        /// </summary>
                public class PistonRodDiameterT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IPistonRodDiameterT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    private TypeDiameterUnlimitedT minimum = null;
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    private TypeDiameterUnlimitedT maximum = null;

                    /// <summary>
                    /// Constructor
                    /// </summary>
                    /// <param name="name">property name</param>
                    /// <param name="varFactory">Variable factory</param>
                    public PistonRodDiameterT(string name,
                                    Zallevia.EditorSDK.Data.VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        // The name must match the key read in SetFields.
                        minimum = new TypeDiameterUnlimitedT("Minimum", varFactory);
                        Add(minimum);
                        maximum = new TypeDiameterUnlimitedT("Maximum", varFactory);
                        Add(maximum);
                        // Fixed is set only after both bounds are added.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor
                    /// </summary>
                    /// <param name="source">This object will be copied</param>
                    public PistonRodDiameterT(PistonRodDiameterT source)
                        : base(source)
                    {
                        // This rebinds the typed fields to the members the base constructor
                        // copied.
                        SetFields();
                    }

                    /// <summary>
                    /// Copy constructor
                    /// </summary>
                    /// <param name="source">This object will be copied</param>
                    /// <param name="beginInit">action parameter, - true if copy should be done, otherwise false</param>
                    /// <param name="excludeExpressions">action parameter, - true if to exclude expression on copying, otherwise false</param>
                    protected PistonRodDiameterT(PistonRodDiameterT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same rebinding for the protected copy overload.
                        SetFields();
                    }

                    /// <summary>
                    /// Sets the members of the class
                    /// </summary>
                    private void SetFields()
                    {
                        // Each stored member must be a TypeDiameterUnlimitedT for this cast to
                        // succeed.
                        minimum = (TypeDiameterUnlimitedT)Members["Minimum"];
                        maximum = (TypeDiameterUnlimitedT)Members["Maximum"];
                   }

                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeDiameterUnlimitedT IPistonRodDiameterT.Minimum
                    {
                        get { return minimum; }
                    }

                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeDiameterUnlimitedT IPistonRodDiameterT.Maximum
                    {
                        get { return maximum; }
                    }

                   /// <summary>
                   /// Returns this value
                   /// </summary>
                   /// <returns>this value</returns>
                    PistonRodDiameterT IPistonRodDiameterT.GetVar()
                    {
                        // This returns this instance itself, not a copy.
                        return this;
                    }
                }

		        /// <summary>
		        /// amplification force
		        /// </summary>
                public class AmplificationForceT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IAmplificationForceT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    private TypeAmplificationUnlimitedT minimum = null;
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    private TypeAmplificationUnlimitedT maximum = null;

                    /// <summary>
                    /// Constructor
                    /// </summary>
                    /// <param name="name">property name</param>
                    /// <param name="varFactory">Variable factory</param>
                    public AmplificationForceT(string name,
                                    Zallevia.EditorSDK.Data.VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        // The name must match the key read in SetFields.
                        minimum = new TypeAmplificationUnlimitedT("Minimum", varFactory);
                        Add(minimum);
                        maximum = new TypeAmplificationUnlimitedT("Maximum", varFactory);
                        Add(maximum);
                        // Fixed is set only after both bounds are added.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor
                    /// </summary>
                    /// <param name="source">This object will be copied</param>
                    public AmplificationForceT(AmplificationForceT source)
                        : base(source)
                    {
                        // This rebinds the typed fields to the members the base constructor
                        // copied.
                        SetFields();
                    }

                    /// <summary>
                    /// Copy constructor
                    /// </summary>
                    /// <param name="source">This object will be copied</param>
                    /// <param name="beginInit">action parameter, - true if copy should be done, otherwise false</param>
                    /// <param name="excludeExpressions">action parameter, - true if to exclude expression on copying, otherwise false</param>
                    protected AmplificationForceT(AmplificationForceT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same rebinding for the protected copy overload.
                        SetFields();
                    }

                    /// <summary>
                    /// Sets the members of the class
                    /// </summary>
                    private void SetFields()
                    {
                        // Each stored member must be a TypeAmplificationUnlimitedT for this cast
                        // to succeed.
                        minimum = (TypeAmplificationUnlimitedT)Members["Minimum"];
                        maximum = (TypeAmplificationUnlimitedT)Members["Maximum"];
                   }

                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeAmplificationUnlimitedT IAmplificationForceT.Minimum
                    {
                        get { return minimum; }
                    }

                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeAmplificationUnlimitedT IAmplificationForceT.Maximum
                    {
                        get { return maximum; }
                    }

                   /// <summary>
                   /// Returns this value
                   /// </summary>
                   /// <returns>this value</returns>
                    AmplificationForceT IAmplificationForceT.GetVar()
                    {
                        // This returns this instance itself, not a copy.
                        return this;
                    }
                }

		        /// <summary>
		        /// velocity jog max
		        /// </summary>
                public class VelocityJogMaxT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IVelocityJogMaxT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    private TypeVelocityUnlimitedT minimum = null;
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    private TypeVelocityUnlimitedT maximum = null;

                    /// <summary>
                    /// Constructor
                    /// </summary>
                    /// <param name="name">property name</param>
                    /// <param name="varFactory">Variable factory</param>
                    public VelocityJogMaxT(string name,
                                    Zallevia.EditorSDK.Data.VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        // The name must match the key read in SetFields.
                        minimum = new TypeVelocityUnlimitedT("Minimum", varFactory);
                        Add(minimum);
                        maximum = new TypeVelocityUnlimitedT("Maximum", varFactory);
                        Add(maximum);
                        // Fixed is set only after both bounds are added.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor
                    /// </summary>
                    /// <param name="source">This object will be copied</param>
                    public VelocityJogMaxT(VelocityJogMaxT source)
                        : base(source)
                    {
                        // This rebinds the typed fields to the members the base constructor
                        // copied.
                        SetFields();
                    }

                    /// <summary>
                    /// Copy constructor
                    /// </summary>
                    /// <param name="source">This object will be copied</param>
                    /// <param name="beginInit">action parameter, - true if copy should be done, otherwise false</param>
                    /// <param name="excludeExpressions">action parameter, - true if to exclude expression on copying, otherwise false</param>
                    protected VelocityJogMaxT(VelocityJogMaxT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same rebinding for the protected copy overload.
                        SetFields();
                    }

                    /// <summary>
                    /// Sets the members of the class
                    /// </summary>
                    private void SetFields()
                    {
                        // Each stored member must be a TypeVelocityUnlimitedT for this cast to
                        // succeed.
                        minimum = (TypeVelocityUnlimitedT)Members["Minimum"];
                        maximum = (TypeVelocityUnlimitedT)Members["Maximum"];
                   }

                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeVelocityUnlimitedT IVelocityJogMaxT.Minimum
                    {
                        get { return minimum; }
                    }

                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeVelocityUnlimitedT IVelocityJogMaxT.Maximum
                    {
                        get { return maximum; }
                    }

                   /// <summary>
                   /// Returns this value
                   /// </summary>
                   /// <returns>this value</returns>
                    VelocityJogMaxT IVelocityJogMaxT.GetVar()
                    {
                        // This returns this instance itself, not a copy.
                        return this;
                    }
                }

		        /// <summary>
		        /// offset axis zero point
		        /// </summary>
                public class OffsetAxisZeroPointT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IOffsetAxisZeroPointT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    private TypePositionUnlimitedT minimum = null;
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    private TypePositionUnlimitedT maximum = null;

                    /// <summary>
                    /// Constructor
                    /// </summary>
                    /// <param name="name">property name</param>
                    /// <param name="varFactory">Variable factory</param>
                    public OffsetAxisZeroPointT(string name,
                                    Zallevia.EditorSDK.Data.VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        // The name must match the key read in SetFields.
                        minimum = new TypePositionUnlimitedT("Minimum", varFactory);
                        Add(minimum);
                        maximum = new TypePositionUnlimitedT("Maximum", varFactory);
                        Add(maximum);
                        // Fixed is set only after both bounds are added.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor
                    /// </summary>
                    /// <param name="source">This object will be copied</param>
                    public OffsetAxisZeroPointT(OffsetAxisZeroPointT source)
                        : base(source)
                    {
                        // This rebinds the typed fields to the members the base constructor
                        // copied.
                        SetFields();
                    }

                    /// <summary>
                    /// Copy constructor
                    /// </summary>
                    /// <param name="source">This object will be copied</param>
                    /// <param name="beginInit">action parameter, - true if copy should be done, otherwise false</param>
                    /// <param name="excludeExpressions">action parameter, - true if to exclude expression on copying, otherwise false</param>
                    protected OffsetAxisZeroPointT(OffsetAxisZeroPointT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same rebinding for the protected copy overload.
                        SetFields();
                    }

                    /// <summary>
                    /// Sets the members of the class
                    /// </summary>
                    private void SetFields()
                    {
                        // Each stored member must be a TypePositionUnlimitedT for this cast to
                        // succeed.
                        minimum = (TypePositionUnlimitedT)Members["Minimum"];
                        maximum = (TypePositionUnlimitedT)Members["Maximum"];
                   }

                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypePositionUnlimitedT IOffsetAxisZeroPointT.Minimum
                    {
                        get { return minimum; }
                    }

                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypePositionUnlimitedT IOffsetAxisZeroPointT.Maximum
                    {
                        get { return maximum; }
                    }

                   /// <summary>
                   /// Returns this value
                   /// </summary>
                   /// <returns>this value</returns>
                    OffsetAxisZeroPointT IOffsetAxisZeroPointT.GetVar()
                    {
                        // This returns this instance itself, not a copy.
                        return this;
                    }
                }

		        /// <summary>
		        /// position
		        /// </summary>
                public class PositionT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IPositionT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    private TypePositionUnlimitedT minimum = null;
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    private TypePositionUnlimitedT maximum = null;

                    /// <summary>
                    /// Constructor
                    /// </summary>
                    /// <param name="name">property name</param>
                    /// <param name="varFactory">Variable factory</param>
                    public PositionT(string name,
                                    Zallevia.EditorSDK.Data.VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        // PositionT uses the same TypePositionUnlimitedT as OffsetAxisZeroPointT.
                        // The name must match the key read in SetFields.
                        minimum = new TypePositionUnlimitedT("Minimum", varFactory);
                        Add(minimum);
                        maximum = new TypePositionUnlimitedT("Maximum", varFactory);
                        Add(maximum);
                        // Fixed is set only after both bounds are added.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor
                    /// </summary>
                    /// <param name="source">This object will be copied</param>
                    public PositionT(PositionT source)
                        : base(source)
                    {
                        // This rebinds the typed fields to the members the base constructor
                        // copied.
                        SetFields();
                    }

                    /// <summary>
                    /// Copy constructor
                    /// </summary>
                    /// <param name="source">This object will be copied</param>
                    /// <param name="beginInit">action parameter, - true if copy should be done, otherwise false</param>
                    /// <param name="excludeExpressions">action parameter, - true if to exclude expression on copying, otherwise false</param>
                    protected PositionT(PositionT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same rebinding for the protected copy overload.
                        SetFields();
                    }

                    /// <summary>
                    /// Sets the members of the class
                    /// </summary>
                    private void SetFields()
                    {
                        // Each stored member must be a TypePositionUnlimitedT for this cast to
                        // succeed.
                        minimum = (TypePositionUnlimitedT)Members["Minimum"];
                        maximum = (TypePositionUnlimitedT)Members["Maximum"];
                   }

                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypePositionUnlimitedT IPositionT.Minimum
                    {
                        get { return minimum; }
                    }

                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypePositionUnlimitedT IPositionT.Maximum
                    {
                        get { return maximum; }
                    }

                   /// <summary>
                   /// Returns this value
                   /// </summary>
                   /// <returns>this value</returns>
                    PositionT IPositionT.GetVar()
                    {
                        // This returns this instance itself, not a copy.
                        return this;
                    }
                }

		        /// <summary>
		        /// amplification position
		        /// </summary>
                public class AmplificationPositionT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IAmplificationPositionT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    private TypeAmplificationUnlimitedT minimum = null;
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    private TypeAmplificationUnlimitedT maximum = null;

                    /// <summary>
                    /// Constructor
                    /// </summary>
                    /// <param name="name">property name</param>
                    /// <param name="varFactory">Variable factory</param>
                    public AmplificationPositionT(string name,
                                    Zallevia.EditorSDK.Data.VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        // AmplificationPositionT shares TypeAmplificationUnlimitedT with
                        // AmplificationForceT. The name must match the key read in SetFields.
                        minimum = new TypeAmplificationUnlimitedT("Minimum", varFactory);
                        Add(minimum);
                        maximum = new TypeAmplificationUnlimitedT("Maximum", varFactory);
                        Add(maximum);
                        // Fixed is set only after both bounds are added.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor
                    /// </summary>
                    /// <param name="source">This object will be copied</param>
                    public AmplificationPositionT(AmplificationPositionT source)
                        : base(source)
                    {
                        // This rebinds the typed fields to the members the base constructor
                        // copied.
                        SetFields();
                    }

                    /// <summary>
                    /// Copy constructor
                    /// </summary>
                    /// <param name="source">This object will be copied</param>
                    /// <param name="beginInit">action parameter, - true if copy should be done, otherwise false</param>
                    /// <param name="excludeExpressions">action parameter, - true if to exclude expression on copying, otherwise false</param>
                    protected AmplificationPositionT(AmplificationPositionT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same rebinding for the protected copy overload.
                        SetFields();
                    }

                    /// <summary>
                    /// Sets the members of the class
                    /// </summary>
                    private void SetFields()
                    {
                        // Each stored member must be a TypeAmplificationUnlimitedT for this cast
                        // to succeed.
                        minimum = (TypeAmplificationUnlimitedT)Members["Minimum"];
                        maximum = (TypeAmplificationUnlimitedT)Members["Maximum"];
                   }

                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeAmplificationUnlimitedT IAmplificationPositionT.Minimum
                    {
                        get { return minimum; }
                    }

                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeAmplificationUnlimitedT IAmplificationPositionT.Maximum
                    {
                        get { return maximum; }
                    }

                   /// <summary>
                   /// Returns this value
                   /// </summary>
                   /// <returns>this value</returns>
                    AmplificationPositionT IAmplificationPositionT.GetVar()
                    {
                        // This returns this instance itself, not a copy.
                        return this;
                    }
                }

		        /// <summary>
		        /// velocity jog crawling
		        /// </summary>
                public class VelocityJogCrawlingT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IVelocityJogCrawlingT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    private TypeVelocityUnlimitedT minimum = null;
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    private TypeVelocityUnlimitedT maximum = null;

                    /// <summary>
                    /// Constructor
                    /// </summary>
                    /// <param name="name">property name</param>
                    /// <param name="varFactory">Variable factory</param>
                    public VelocityJogCrawlingT(string name,
                                    Zallevia.EditorSDK.Data.VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        // The name must match the key read in SetFields.
                        minimum = new TypeVelocityUnlimitedT("Minimum", varFactory);
                        Add(minimum);
                        maximum = new TypeVelocityUnlimitedT("Maximum", varFactory);
                        Add(maximum);
                        // Fixed is set only after both bounds are added.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor
                    /// </summary>
                    /// <param name="source">This object will be copied</param>
                    public VelocityJogCrawlingT(VelocityJogCrawlingT source)
                        : base(source)
                    {
                        // This rebinds the typed fields to the members the base constructor
                        // copied.
                        SetFields();
                    }

                    /// <summary>
                    /// Copy constructor
                    /// </summary>
                    /// <param name="source">This object will be copied</param>
                    /// <param name="beginInit">action parameter, - true if copy should be done, otherwise false</param>
                    /// <param name="excludeExpressions">action parameter, - true if to exclude expression on copying, otherwise false</param>
                    protected VelocityJogCrawlingT(VelocityJogCrawlingT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Same rebinding for the protected copy overload.
                        SetFields();
                    }

                    /// <summary>
                    /// Sets the members of the class
                    /// </summary>
                    private void SetFields()
                    {
                        // Each stored member must be a TypeVelocityUnlimitedT for this cast to
                        // succeed.
                        minimum = (TypeVelocityUnlimitedT)Members["Minimum"];
                        maximum = (TypeVelocityUnlimitedT)Members["Maximum"];
                   }

                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeVelocityUnlimitedT IVelocityJogCrawlingT.Minimum
                    {
                        get { return minimum; }
                    }

                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeVelocityUnlimitedT IVelocityJogCrawlingT.Maximum
                    {
                        get { return maximum; }
                    }

                   /// <summary>
                   /// Returns this value
                   /// </summary>
                   /// <returns>this value</returns>
                    VelocityJogCrawlingT IVelocityJogCrawlingT.GetVar()
                    {
                        // This returns this instance itself, not a copy.
                        return this;
                    }
                }

		        /// <summary>
		        /// Interface for acceleration
		        /// </summary>
                public interface IAccelerationT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeAccelerationUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeAccelerationUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    AccelerationT GetVar();
                }


		        /// <summary>
		        /// Interface for amplificationForce
		        /// </summary>
                public interface IAmplificationForceT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeAmplificationUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeAmplificationUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    AmplificationForceT GetVar();
                }


		        /// <summary>
		        /// Interface for amplificationPosition
		        /// </summary>
                public interface IAmplificationPositionT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeAmplificationUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeAmplificationUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    AmplificationPositionT GetVar();
                }


		        /// <summary>
		        /// Interface for attentionTime
		        /// </summary>
                public interface IAttentionTimeT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeTimeUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeTimeUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    AttentionTimeT GetVar();
                }


		        /// <summary>
		        /// Interface for diameter
		        /// </summary>
                public interface IDiameterT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeDiameterUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeDiameterUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    DiameterT GetVar();
                }


		        /// <summary>
		        /// Interface for fittingPosition
		        /// </summary>
                public interface IFittingPositionT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeFittingPositionUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeFittingPositionUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    FittingPositionT GetVar();
                }


		        /// <summary>
		        /// Interface for forceRamp
		        /// </summary>
                public interface IForceRampT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeForceRampUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeForceRampUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    ForceRampT GetVar();
                }


		        /// <summary>
		        /// Interface for force
		        /// </summary>
                public interface IForceT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeForceUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeForceUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    ForceT GetVar();
                }


		        /// <summary>
		        /// Interface for forceTolerance
		        /// </summary>
                public interface IForceToleranceT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeForceUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeForceUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    ForceToleranceT GetVar();
                }


		        /// <summary>
		        /// Interface for length
		        /// </summary>
                public interface ILengthT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeLengthUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeLengthUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    LengthT GetVar();
                }


		        /// <summary>
		        /// Interface for mass
		        /// </summary>
                public interface IMassT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeMassUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeMassUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    MassT GetVar();
                }


		        /// <summary>
		        /// Interface for massWithoutWorkPiece
		        /// </summary>
                public interface IMassWithoutWorkPieceT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeMassUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeMassUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    MassWithoutWorkPieceT GetVar();
                }


		        /// <summary>
		        /// Interface for offsetAxisZeroPoint
		        /// </summary>
                public interface IOffsetAxisZeroPointT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypePositionUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypePositionUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    OffsetAxisZeroPointT GetVar();
                }


		        /// <summary>
		        /// Interface for pistonRodDiameter
		        /// </summary>
                public interface IPistonRodDiameterT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeDiameterUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeDiameterUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    PistonRodDiameterT GetVar();
                }


		        /// <summary>
		        /// Interface for position
		        /// </summary>
                public interface IPositionT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypePositionUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypePositionUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    PositionT GetVar();
                }


		        /// <summary>
		        /// Interface for pressure
		        /// </summary>
                public interface IPressureT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypePressureUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypePressureUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    PressureT GetVar();
                }


		        /// <summary>
		        /// Interface for slowMovingTime
		        /// </summary>
                public interface ISlowMovingTimeT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeTimeUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeTimeUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    SlowMovingTimeT GetVar();
                }


		        /// <summary>
		        /// Interface for strokeLimit
		        /// </summary>
                public interface IStrokeLimitT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypePositionUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypePositionUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    StrokeLimitT GetVar();
                }


		        /// <summary>
		        /// Interface for timeOut
		        /// </summary>
                public interface ITimeOutT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeTimeUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeTimeUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    TimeOutT GetVar();
                }


		        /// <summary>
		        /// Interface for time
		        /// </summary>
                public interface ITimeT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeTimeUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeTimeUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    TimeT GetVar();
                }


		        /// <summary>
		        /// Interface for tolerancePosition
		        /// </summary>
                public interface ITolerancePositionT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypePositionUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypePositionUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    TolerancePositionT GetVar();
                }


		        /// <summary>
		        /// Interface for velocityForce
		        /// </summary>
                public interface IVelocityForceT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeVelocityUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeVelocityUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    VelocityForceT GetVar();
                }


		        /// <summary>
		        /// Interface for velocityHoming
		        /// </summary>
                public interface IVelocityHomingT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeVelocityUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeVelocityUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    VelocityHomingT GetVar();
                }


		        /// <summary>
		        /// Interface for velocityJogCrawling
		        /// </summary>
                public interface IVelocityJogCrawlingT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeVelocityUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeVelocityUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    VelocityJogCrawlingT GetVar();
                }


		        /// <summary>
		        /// Interface for velocityJogMax
		        /// </summary>
                public interface IVelocityJogMaxT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeVelocityUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeVelocityUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    VelocityJogMaxT GetVar();
                }


		        /// <summary>
		        /// Interface for velocityMaxPermitted
		        /// </summary>
                public interface IVelocityMaxPermittedT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeVelocityUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeVelocityUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    VelocityMaxPermittedT GetVar();
                }


		        /// <summary>
		        /// Interface for velocity
		        /// </summary>
                public interface IVelocityT
                {
                    /// <summary>
                    /// Minimum value
                    /// </summary>
                    TypeVelocityUnlimitedT Minimum { get; }
                    /// <summary>
                    /// Maximum value
                    /// </summary>
                    TypeVelocityUnlimitedT Maximum { get; }

                    /// <summary>
                    /// Returns this value
                    /// </summary>
                    /// <returns>this value</returns>
                    VelocityT GetVar();
                }

            }

	        /// <summary>
	        /// Auxiliary calculation
	        /// </summary>
            public partial class AuxiliaryT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IAuxiliaryT
            {
                /// <summary>
                /// Pressure
                /// </summary>
                private Zallevia.EditorSDK.Data.DoubleVar pressure = null;
                /// <summary>
                /// Cylinder diameter
                /// </summary>
                private Zallevia.EditorSDK.Data.DoubleVar cylinderDiameter = null;
                /// <summary>
                /// Piston rod diameter
                /// </summary>
                private Zallevia.EditorSDK.Data.DoubleVar pistonRodDiameter = null;
                /// <summary>
                /// Double axis
                /// </summary>
                private Zallevia.EditorSDK.Data.BoolVar doubleAxis = null;
                /// <summary>
                /// Through piston rod
                /// </summary>
                private Zallevia.EditorSDK.Data.BoolVar throughPistonRod = null;
                /// <summary>
                /// Maximum force
                /// </summary>
                private TypeForceUnlimitedT maximumForce = null;
                /// <summary>
                /// Maximum force push
                /// </summary>
                private TypeForceUnlimitedT maximumForcePositiveDirection = null;
                /// <summary>
                /// Maximum force pull
                /// </summary>
                private TypeForceUnlimitedT maximumForceNegativeDirection = null;

                /// <summary>
                /// Constructor
                /// </summary>
                /// <param name="name">property name</param>
                /// <param name="varFactory">Variable factory</param>
                public AuxiliaryT(string name,
                                Zallevia.EditorSDK.Data.VariantFactory varFactory)
                    : base(name)
                {
                    // Each member is created under a fixed name, and those names are how the copy
                    // constructors find the members again. Renaming one here means changing the
                    // matching lookup that rebinds the fields after a copy.
                    DefaultSaveData = true;
                    // The force inputs (pressure, the two diameters and the two flags) are plain
                    // DoubleVar/BoolVar values built without the variable factory. The three force
                    // results below use TypeForceUnlimitedT and the factory.
                    pressure = new Zallevia.EditorSDK.Data.DoubleVar("Pressure");
                    Add(pressure);
                    cylinderDiameter = new Zallevia.EditorSDK.Data.DoubleVar("CylinderDiameter");
                    Add(cylinderDiameter);
                    pistonRodDiameter = new Zallevia.EditorSDK.Data.DoubleVar("PistonRodDiameter");
                    Add(pistonRodDiameter);
                    doubleAxis = new Zallevia.EditorSDK.Data.BoolVar("DoubleAxis");
                    Add(doubleAxis);
                    throughPistonRod = new Zallevia.EditorSDK.Data.BoolVar("ThroughPistonRod");
                    Add(throughPistonRod);
                    maximumForce = new TypeForceUnlimitedT("MaximumForce", varFactory);
                    Add(maximumForce);
                    maximumForcePositiveDirection = new TypeForceUnlimitedT("MaximumForcePositiveDirection", varFactory);
                    Add(maximumForcePositiveDirection);
                    maximumForceNegativeDirection = new TypeForceUnlimitedT("MaximumForceNegativeDirection", varFactory);
                    Add(maximumForceNegativeDirection);
                    // Only the five inputs get DefaultSaveData set on themselves. The three
                    // maximum-force members are left as their own type creates them.
                    this.cylinderDiameter.DefaultSaveData = true;
                    this.throughPistonRod.DefaultSaveData = true;
                    this.doubleAxis.DefaultSaveData = true;
                    this.pistonRodDiameter.DefaultSaveData = true;
                    this.pressure.DefaultSaveData = true;
                    // Fixed is set last, after every member has been added. Any new member must be
                    // added above this line.
                    this.Fixed = true;
                }

                /// <summary>
                /// Copy constructor
                /// </summary>
                /// <param name="source">This object will be copied</param>
                public AuxiliaryT(AuxiliaryT source)
                    : base(source)
                {
                    // The base copy brings over the members, but the typed fields stay null until
                    // they are rebound from that member set.
                    SetFields();
                }

                /// <summary>
                /// Copy constructor
                /// </summary>
                /// <param name="source">This object will be copied</param>
                /// <param name="beginInit">action parameter, - true if copy should be done, otherwise false</param>
                /// <param name="excludeExpressions">action parameter, - true if to exclude expression on copying, otherwise false</param>
                protected AuxiliaryT(AuxiliaryT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    // Same rebinding as in the public copy constructor. This overload passes the
                    // beginInit and excludeExpressions choices through to the base copy.
                    SetFields();
                }

            }
        }

    }
}
