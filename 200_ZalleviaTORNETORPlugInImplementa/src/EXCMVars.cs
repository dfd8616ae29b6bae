namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
	/// <summary><b><font color="Brown">EXCMVarsT</font></b>
	/// <p>This class inherits from both <seealso cref="Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT"/>
	/// and <seealso cref="IEXCMVarsT"/>.  
	/// </p></summary>
	public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, Zallevia.TORNETOR.PlugInImplementation.Excm.IEXCMVarsT
	{
		/// <summary><b><font color="Brown">CmmoBaseT</font></b>
		/// <p></p></summary>
		public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.ICmmoBaseT
		{
			/// <summary><b><font color="Brown">RuntimeT</font></b>
			/// <p></p></summary>
			public partial class RuntimeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.IRuntimeT
			{
				/// <summary><b><font color="Brown">LimitsT</font></b>
				/// <p></p></summary>
				public partial class LimitsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.ILimitsT
				{
					public partial class PositionT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT
					{
						public partial class IncrementManualMoveT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IIncrementManualMoveT
						{
							private EXCMVarsT.TypePositionT minimum;
							private EXCMVarsT.TypePositionT maximum;

							#region Constructors
							/// <summary>Class Variable Constructor.</summary>
							///<param name="name">Variable Field name.</param> 
							///<param name="varFactory">Variable Factory.</param> 
							public IncrementManualMoveT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
								: base(name)
							{
								// always save to plgx
								this.DefaultSaveData = true; 
							
								// create fields 
								minimum = new EXCMVarsT.TypePositionT("Minimum", varFactory);
								this.Add(minimum); 
								maximum = new EXCMVarsT.TypePositionT("Maximum", varFactory);
								this.Add(maximum); 
							
								// set default values 
								maximum.SetValue("1000.0");
								minimum.SetValue("0.01");
								
								this.Fixed = true; 
							} //end constructor
							
							/// <summary>
							/// Copy constructor to clone from another EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IncrementManualMoveT.
                        	/// Sets member variable values.
							/// </summary>
							public IncrementManualMoveT(EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IncrementManualMoveT source) : base(source)
							{
								SetFields();
							} //end constructor
							protected IncrementManualMoveT(EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IncrementManualMoveT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
							{
								SetFields();
							} //end constructor
							#endregion //Constructors

							#region Functions
							/// <summary>
							/// Executed by container variable DoInit() function.
							/// Method can be used to add and register 
							/// calc expressions for elements.
							/// </summary>
							protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory); 
							} //end DoInit
							
							///<summary>
                        	/// Set local member variables values.</summary>
							private void SetFields()
							{
								minimum = (EXCMVarsT.TypePositionT)Members["Minimum"]; 
								maximum = (EXCMVarsT.TypePositionT)Members["Maximum"]; 
							} //end SetFields 
							#endregion //Functions
							
							///<summary>Type-cast the member variable values. </summary>
							EXCMVarsT.TypePositionT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IIncrementManualMoveT.Minimum
							{  
								get { return this.minimum; }  
							} //end EXCMVarsT.TypePositionT
							///<summary>Type-cast the member variable values. </summary>
							EXCMVarsT.TypePositionT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IIncrementManualMoveT.Maximum
							{  
								get { return this.maximum; }  
							} //end EXCMVarsT.TypePositionT
							///<summary>Type cast the variable class. </summary>
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IncrementManualMoveT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IIncrementManualMoveT.GetVar()
							{
								return this; 
							} //end IncrementManualMoveT
						} //end partial class
					} //end partial class
				} //end partial class
			} //end partial class
		} //end partial class
	} //end partial class
} //end namespace 


namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
	/// <summary><b><font color="Brown">EXCMVarsT</font></b>
	/// <p>This class inherits from both <seealso cref="Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT"/>
	/// and <seealso cref="IEXCMVarsT"/>.  
	/// </p></summary>
	public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, Zallevia.TORNETOR.PlugInImplementation.Excm.IEXCMVarsT
	{
		/// <summary><b><font color="Brown">CmmoBaseT</font></b>
		/// <p></p></summary>
		public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.ICmmoBaseT
		{
			/// <summary><b><font color="Brown">RuntimeT</font></b>
			/// <p></p></summary>
			public partial class RuntimeT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.IRuntimeT
			{
				/// <summary><b><font color="Brown">LimitsT</font></b>
				/// <p></p></summary>
				public partial class LimitsT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.ILimitsT
				{
					public partial class PositionT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.IPositionT
					{
						public partial class ProjectZeroPointXT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IProjectZeroPointXT
						{
							#region Functions
							/// <summary>
							/// Executed by container variable DoInit() function.
							/// Method can be used to add and register 
							/// calc expressions for elements.
							/// </summary>
							protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory); 
							} //end DoInit
							
							///<summary>
                        	/// Set local member variables values.</summary>
							private void SetFields()
							{
								minimum = (EXCMVarsT.TypePositionT)Members["Minimum"]; 
								maximum = (EXCMVarsT.TypePositionT)Members["Maximum"]; 
							} //end SetFields 
							#endregion //Functions
							
							///<summary>Type-cast the member variable values. </summary>
							EXCMVarsT.TypePositionT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IProjectZeroPointXT.Minimum
							{  
								get { return this.minimum; }  
							} //end EXCMVarsT.TypePositionT
							///<summary>Type-cast the member variable values. </summary>
							EXCMVarsT.TypePositionT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IProjectZeroPointXT.Maximum
							{  
								get { return this.maximum; }  
							} //end EXCMVarsT.TypePositionT
							///<summary>Type cast the variable class. </summary>
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.ProjectZeroPointXT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IProjectZeroPointXT.GetVar()
							{
								return this; 
							} //end ProjectZeroPointXT
						} //end partial class
						
						public partial class TechnicalT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.ITechnicalT
						{
							private EXCMVarsT.TypePositionT minimum;
							private EXCMVarsT.TypePositionT maximum;

							#region Constructors
							/// <summary>Class Variable Constructor.</summary>
							///<param name="name">Variable Field name.</param> 
							///<param name="varFactory">Variable Factory.</param> 
							public TechnicalT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
								: base(name)
							{
								// always save to plgx
								this.DefaultSaveData = true; 
							
								// create fields 
								minimum = new EXCMVarsT.TypePositionT("Minimum", varFactory);
								this.Add(minimum); 
								maximum = new EXCMVarsT.TypePositionT("Maximum", varFactory);
								this.Add(maximum); 
							
								// set default values 
								maximum.SetValue("2147483647.0");
								minimum.SetValue("-2147483647.0");
								
								this.Fixed = true; 
							} //end constructor
							
							/// <summary>
							/// Copy constructor to clone from another EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.TechnicalT.
                        	/// Sets member variable values.
							/// </summary>
							public TechnicalT(EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.TechnicalT source) : base(source)
							{
								SetFields();
							} //end constructor
							protected TechnicalT(EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.TechnicalT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
							{
								SetFields();
							} //end constructor
							#endregion //Constructors

							#region Functions
							/// <summary>
							/// Executed by container variable DoInit() function.
							/// Method can be used to add and register 
							/// calc expressions for elements.
							/// </summary>
							protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory); 
							} //end DoInit
							
							///<summary>
                        	/// Set local member variables values.</summary>
							private void SetFields()
							{
								minimum = (EXCMVarsT.TypePositionT)Members["Minimum"]; 
								maximum = (EXCMVarsT.TypePositionT)Members["Maximum"]; 
							} //end SetFields 
							#endregion //Functions
							
							///<summary>Type-cast the member variable values. </summary>
							EXCMVarsT.TypePositionT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.ITechnicalT.Minimum
							{  
								get { return this.minimum; }  
							} //end EXCMVarsT.TypePositionT
							///<summary>Type-cast the member variable values. </summary>
							EXCMVarsT.TypePositionT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.ITechnicalT.Maximum
							{  
								get { return this.maximum; }  
							} //end EXCMVarsT.TypePositionT
							///<summary>Type cast the variable class. </summary>
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.TechnicalT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.ITechnicalT.GetVar()
							{
								return this; 
							} //end TechnicalT
						} //end partial class
						
						public partial class WorkspaceYT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IWorkspaceYT
						{
							private EXCMVarsT.TypePositionT minimum;
							private EXCMVarsT.TypePositionT maximum;

							#region Constructors
							/// <summary>Class Variable Constructor.</summary>
							///<param name="name">Variable Field name.</param> 
							///<param name="varFactory">Variable Factory.</param> 
							public WorkspaceYT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
								: base(name)
							{
								// always save to plgx
								this.DefaultSaveData = true; 
							
								// create fields 
								minimum = new EXCMVarsT.TypePositionT("Minimum", varFactory);
								this.Add(minimum); 
								maximum = new EXCMVarsT.TypePositionT("Maximum", varFactory);
								this.Add(maximum); 
							
								// set default values 
								minimum.SetValue("110.0");
								maximum.SetValue("800.0");
								
								this.Fixed = true; 
							} //end constructor
							
							/// <summary>
							/// Copy constructor to clone from another EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.WorkspaceYT.
                        	/// Sets member variable values.
							/// </summary>
							public WorkspaceYT(EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.WorkspaceYT source) : base(source)
							{
								SetFields();
							} //end constructor
							protected WorkspaceYT(EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.WorkspaceYT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
							{
								SetFields();
							} //end constructor
							#endregion //Constructors

							#region Functions
							/// <summary>
							/// Executed by container variable DoInit() function.
							/// Method can be used to add and register 
							/// calc expressions for elements.
							/// </summary>
							protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory); 
							} //end DoInit
							
							///<summary>
                        	/// Set local member variables values.</summary>
							private void SetFields()
							{
								minimum = (EXCMVarsT.TypePositionT)Members["Minimum"]; 
								maximum = (EXCMVarsT.TypePositionT)Members["Maximum"]; 
							} //end SetFields 
							#endregion //Functions
							
							///<summary>Type-cast the member variable values. </summary>
							EXCMVarsT.TypePositionT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IWorkspaceYT.Minimum
							{  
								get { return this.minimum; }  
							} //end EXCMVarsT.TypePositionT
							///<summary>Type-cast the member variable values. </summary>
							EXCMVarsT.TypePositionT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IWorkspaceYT.Maximum
							{  
								get { return this.maximum; }  
							} //end EXCMVarsT.TypePositionT
							///<summary>Type cast the variable class. </summary>
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.WorkspaceYT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IWorkspaceYT.GetVar()
							{
								return this; 
							} //end WorkspaceYT
						} //end partial class
						
						public partial class WorkspaceXT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IWorkspaceXT
						{
							private EXCMVarsT.TypePositionT minimum;
							private EXCMVarsT.TypePositionT maximum;

							#region Constructors
							/// <summary>Class Variable Constructor.</summary>
							///<param name="name">Variable Field name.</param> 
							///<param name="varFactory">Variable Factory.</param> 
							public WorkspaceXT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
								: base(name)
							{
								// always save to plgx
								this.DefaultSaveData = true; 
							
								// create fields 
								minimum = new EXCMVarsT.TypePositionT("Minimum", varFactory);
								this.Add(minimum); 
								maximum = new EXCMVarsT.TypePositionT("Maximum", varFactory);
								this.Add(maximum); 
							
								// set default values 
								maximum.SetValue("1500.0");
								minimum.SetValue("90.0");
								
								this.Fixed = true; 
							} //end constructor
							
							/// <summary>
							/// Copy constructor to clone from another EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.WorkspaceXT.
                        	/// Sets member variable values.
							/// </summary>
							public WorkspaceXT(EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.WorkspaceXT source) : base(source)
							{
								SetFields();
							} //end constructor
							protected WorkspaceXT(EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.WorkspaceXT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
							{
								SetFields();
							} //end constructor
							#endregion //Constructors

							#region Functions
							/// <summary>
							/// Executed by container variable DoInit() function.
							/// Method can be used to add and register 
							/// calc expressions for elements.
							/// </summary>
							protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory); 
							} //end DoInit
							
							///<summary>
                        	/// Set local member variables values.</summary>
							private void SetFields()
							{
								minimum = (EXCMVarsT.TypePositionT)Members["Minimum"]; 
								maximum = (EXCMVarsT.TypePositionT)Members["Maximum"]; 
							} //end SetFields 
							#endregion //Functions
							
							///<summary>Type-cast the member variable values. </summary>
							EXCMVarsT.TypePositionT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IWorkspaceXT.Minimum
							{  
								get { return this.minimum; }  
							} //end EXCMVarsT.TypePositionT
							///<summary>Type-cast the member variable values. </summary>
							EXCMVarsT.TypePositionT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IWorkspaceXT.Maximum
							{  
								get { return this.maximum; }  
							} //end EXCMVarsT.TypePositionT
							///<summary>Type cast the variable class. </summary>
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.WorkspaceXT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IWorkspaceXT.GetVar()
							{
								return this; 
							} //end WorkspaceXT
						} //end partial class
						
						public partial class RelativeYT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IRelativeYT
						{
							private EXCMVarsT.TypePositionT minimum;
							private EXCMVarsT.TypePositionT maximum;

							#region Constructors
							/// <summary>Class Variable Constructor.</summary>
							///<param name="name">Variable Field name.</param> 
							///<param name="varFactory">Variable Factory.</param> 
							public RelativeYT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
								: base(name)
							{
								// always save to plgx
								this.DefaultSaveData = true; 
							
								// create fields 
								minimum = new EXCMVarsT.TypePositionT("Minimum", varFactory);
								this.Add(minimum); 
								maximum = new EXCMVarsT.TypePositionT("Maximum", varFactory);
								this.Add(maximum); 
							
								this.Fixed = true; 
							} //end constructor
							
							/// <summary>
							/// Copy constructor to clone from another EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.RelativeYT.
                        	/// Sets member variable values.
							/// </summary>
							public RelativeYT(EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.RelativeYT source) : base(source)
							{
								SetFields();
							} //end constructor
							protected RelativeYT(EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.RelativeYT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
							{
								SetFields();
							} //end constructor
							#endregion //Constructors

							#region Functions
							/// <summary>
							/// Executed by container variable DoInit() function.
							/// Method can be used to add and register 
							/// calc expressions for elements.
							/// </summary>
							protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory); 
								this.maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
								this.minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
							} //end DoInit
							
							///<summary>
                        	/// Set local member variables values.</summary>
							private void SetFields()
							{
								minimum = (EXCMVarsT.TypePositionT)Members["Minimum"]; 
								maximum = (EXCMVarsT.TypePositionT)Members["Maximum"]; 
							} //end SetFields 
							#endregion //Functions
							
							///<summary>Type-cast the member variable values. </summary>
							EXCMVarsT.TypePositionT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IRelativeYT.Minimum
							{  
								get { return this.minimum; }  
							} //end EXCMVarsT.TypePositionT
							///<summary>Type-cast the member variable values. </summary>
							EXCMVarsT.TypePositionT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IRelativeYT.Maximum
							{  
								get { return this.maximum; }  
							} //end EXCMVarsT.TypePositionT
							///<summary>Type cast the variable class. </summary>
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.RelativeYT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IRelativeYT.GetVar()
							{
								return this; 
							} //end RelativeYT
						} //end partial class
						
						public partial class AbsoluteYT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IAbsoluteYT
						{
							private EXCMVarsT.TypePositionT minimum;
							private EXCMVarsT.TypePositionT maximum;

							#region Constructors
							/// <summary>Class Variable Constructor.</summary>
							///<param name="name">Variable Field name.</param> 
							///<param name="varFactory">Variable Factory.</param> 
							public AbsoluteYT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
								: base(name)
							{
								// always save to plgx
								this.DefaultSaveData = true; 
							
								// create fields 
								minimum = new EXCMVarsT.TypePositionT("Minimum", varFactory);
								this.Add(minimum); 
								maximum = new EXCMVarsT.TypePositionT("Maximum", varFactory);
								this.Add(maximum); 
							
								this.Fixed = true; 
							} //end constructor
							
							/// <summary>
							/// Copy constructor to clone from another EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AbsoluteYT.
                        	/// Sets member variable values.
							/// </summary>
							public AbsoluteYT(EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AbsoluteYT source) : base(source)
							{
								SetFields();
							} //end constructor
							protected AbsoluteYT(EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AbsoluteYT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
							{
								SetFields();
							} //end constructor
							#endregion //Constructors

							#region Functions
							/// <summary>
							/// Executed by container variable DoInit() function.
							/// Method can be used to add and register 
							/// calc expressions for elements.
							/// </summary>
							protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory); 
								this.maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
								this.minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
							} //end DoInit
							
							///<summary>
                        	/// Set local member variables values.</summary>
							private void SetFields()
							{
								minimum = (EXCMVarsT.TypePositionT)Members["Minimum"]; 
								maximum = (EXCMVarsT.TypePositionT)Members["Maximum"]; 
							} //end SetFields 
							#endregion //Functions
							
							///<summary>Type-cast the member variable values. </summary>
							EXCMVarsT.TypePositionT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IAbsoluteYT.Minimum
							{  
								get { return this.minimum; }  
							} //end EXCMVarsT.TypePositionT
							///<summary>Type-cast the member variable values. </summary>
							EXCMVarsT.TypePositionT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IAbsoluteYT.Maximum
							{  
								get { return this.maximum; }  
							} //end EXCMVarsT.TypePositionT
							///<summary>Type cast the variable class. </summary>
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AbsoluteYT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IAbsoluteYT.GetVar()
							{
								return this; 
							} //end AbsoluteYT
						} //end partial class
						
						public partial class RelativeXT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IRelativeXT
						{
							private EXCMVarsT.TypePositionT minimum;
							private EXCMVarsT.TypePositionT maximum;

							#region Constructors
							/// <summary>Class Variable Constructor.</summary>
							///<param name="name">Variable Field name.</param> 
							///<param name="varFactory">Variable Factory.</param> 
							public RelativeXT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
								: base(name)
							{
								// always save to plgx
								this.DefaultSaveData = true; 
							
								// create fields 
								minimum = new EXCMVarsT.TypePositionT("Minimum", varFactory);
								this.Add(minimum); 
								maximum = new EXCMVarsT.TypePositionT("Maximum", varFactory);
								this.Add(maximum); 
							
								this.Fixed = true; 
							} //end constructor
							
							/// <summary>
							/// Copy constructor to clone from another EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.RelativeXT.
                        	/// Sets member variable values.
							/// </summary>
							public RelativeXT(EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.RelativeXT source) : base(source)
							{
								SetFields();
							} //end constructor
							protected RelativeXT(EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.RelativeXT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
							{
								SetFields();
							} //end constructor
							#endregion //Constructors

							#region Functions
							/// <summary>
							/// Executed by container variable DoInit() function.
							/// Method can be used to add and register 
							/// calc expressions for elements.
							/// </summary>
							protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory); 
								this.maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
								this.minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
							} //end DoInit
							
							///<summary>
                        	/// Set local member variables values.</summary>
							private void SetFields()
							{
								minimum = (EXCMVarsT.TypePositionT)Members["Minimum"]; 
								maximum = (EXCMVarsT.TypePositionT)Members["Maximum"]; 
							} //end SetFields 
							#endregion //Functions
							
							///<summary>Type-cast the member variable values. </summary>
							EXCMVarsT.TypePositionT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IRelativeXT.Minimum
							{  
								get { return this.minimum; }  
							} //end EXCMVarsT.TypePositionT
							///<summary>Type-cast the member variable values. </summary>
							EXCMVarsT.TypePositionT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IRelativeXT.Maximum
							{  
								get { return this.maximum; }  
							} //end EXCMVarsT.TypePositionT
							///<summary>Type cast the variable class. </summary>
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.RelativeXT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IRelativeXT.GetVar()
							{
								return this; 
							} //end RelativeXT
						} //end partial class
						
						public partial class AbsoluteXT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IAbsoluteXT
						{
							private EXCMVarsT.TypePositionT minimum;
							private EXCMVarsT.TypePositionT maximum;

							#region Constructors
							/// <summary>Class Variable Constructor.</summary>
							///<param name="name">Variable Field name.</param> 
							///<param name="varFactory">Variable Factory.</param> 
							public AbsoluteXT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
								: base(name)
							{
								// always save to plgx
								this.DefaultSaveData = true; 
							
								// create fields 
								minimum = new EXCMVarsT.TypePositionT("Minimum", varFactory);
								this.Add(minimum); 
								maximum = new EXCMVarsT.TypePositionT("Maximum", varFactory);
								this.Add(maximum); 
							
								this.Fixed = true; 
							} //end constructor
							
							/// <summary>
							/// Copy constructor to clone from another EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AbsoluteXT.
                        	/// Sets member variable values.
							/// </summary>
							public AbsoluteXT(EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AbsoluteXT source) : base(source)
							{
								SetFields();
							} //end constructor
							protected AbsoluteXT(EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AbsoluteXT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
							{
								SetFields();
							} //end constructor
							#endregion //Constructors

							#region Functions
							/// <summary>
							/// Executed by container variable DoInit() function.
							/// Method can be used to add and register 
							/// calc expressions for elements.
							/// </summary>
							protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory)
							{
								base.DoInit(calcFactory); 
								this.maximum.AddExpression("{parent.parent.Technical.Maximum}", calcFactory);
								this.minimum.AddExpression("{parent.parent.Technical.Minimum}", calcFactory);
							} //end DoInit
							
							///<summary>
                        	/// Set local member variables values.</summary>
							private void SetFields()
							{
								minimum = (EXCMVarsT.TypePositionT)Members["Minimum"]; 
								maximum = (EXCMVarsT.TypePositionT)Members["Maximum"]; 
							} //end SetFields 
							#endregion //Functions
							
							///<summary>Type-cast the member variable values. </summary>
							EXCMVarsT.TypePositionT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IAbsoluteXT.Minimum
							{  
								get { return this.minimum; }  
							} //end EXCMVarsT.TypePositionT
							///<summary>Type-cast the member variable values. </summary>
							EXCMVarsT.TypePositionT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IAbsoluteXT.Maximum
							{  
								get { return this.maximum; }  
							} //end EXCMVarsT.TypePositionT
							///<summary>Type cast the variable class. </summary>
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AbsoluteXT EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IAbsoluteXT.GetVar()
							{
								return this; 
							} //end AbsoluteXT
						} //end partial class

						public interface IAbsoluteXT
						{
							EXCMVarsT.TypePositionT Minimum { get; }
							EXCMVarsT.TypePositionT Maximum { get; }
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AbsoluteXT GetVar();
						} //end interface

						public interface IAbsoluteYT
						{
							EXCMVarsT.TypePositionT Minimum { get; }
							EXCMVarsT.TypePositionT Maximum { get; }
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AbsoluteYT GetVar();
						} //end interface

						public interface IAxisZeroPointT
						{
							EXCMVarsT.TypePositionT Minimum { get; }
							EXCMVarsT.TypePositionT Maximum { get; }
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.AxisZeroPointT GetVar();
						} //end interface

						public interface IFollowingErrorT
						{
							EXCMVarsT.TypePositionT Minimum { get; }
							EXCMVarsT.TypePositionT Maximum { get; }
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.FollowingErrorT GetVar();
						} //end interface

						public interface IIncrementManualMoveT
						{
							EXCMVarsT.TypePositionT Minimum { get; }
							EXCMVarsT.TypePositionT Maximum { get; }
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.IncrementManualMoveT GetVar();
						} //end interface

						public interface IMessagesT
						{
							EXCMVarsT.TypePositionT Minimum { get; }
							EXCMVarsT.TypePositionT Maximum { get; }
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.MessagesT GetVar();
						} //end interface

						public interface IProjectZeroPointXT
						{
							EXCMVarsT.TypePositionT Minimum { get; }
							EXCMVarsT.TypePositionT Maximum { get; }
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.ProjectZeroPointXT GetVar();
						} //end interface

						public interface IProjectZeroPointYT
						{
							EXCMVarsT.TypePositionT Minimum { get; }
							EXCMVarsT.TypePositionT Maximum { get; }
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.ProjectZeroPointYT GetVar();
						} //end interface

						public interface IRelativeXT
						{
							EXCMVarsT.TypePositionT Minimum { get; }
							EXCMVarsT.TypePositionT Maximum { get; }
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.RelativeXT GetVar();
						} //end interface

						public interface IRelativeYT
						{
							EXCMVarsT.TypePositionT Minimum { get; }
							EXCMVarsT.TypePositionT Maximum { get; }
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.RelativeYT GetVar();
						} //end interface

						public interface ISoftwareLimitNegativeXT
						{
							EXCMVarsT.TypePositionT Minimum { get; }
							EXCMVarsT.TypePositionT Maximum { get; }
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitNegativeXT GetVar();
						} //end interface

						public interface ISoftwareLimitNegativeYT
						{
							EXCMVarsT.TypePositionT Minimum { get; }
							EXCMVarsT.TypePositionT Maximum { get; }
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitNegativeYT GetVar();
						} //end interface

						public interface ISoftwareLimitPositiveXT
						{
							EXCMVarsT.TypePositionT Minimum { get; }
							EXCMVarsT.TypePositionT Maximum { get; }
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitPositiveXT GetVar();
						} //end interface

						public interface ISoftwareLimitPositiveYT
						{
							EXCMVarsT.TypePositionT Minimum { get; }
							EXCMVarsT.TypePositionT Maximum { get; }
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.SoftwareLimitPositiveYT GetVar();
						} //end interface

						public interface ITechnicalT
						{
							EXCMVarsT.TypePositionT Minimum { get; }
							EXCMVarsT.TypePositionT Maximum { get; }
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.TechnicalT GetVar();
						} //end interface

						public interface ITraceT
						{
							EXCMVarsT.TypePositionT Minimum { get; }
							EXCMVarsT.TypePositionT Maximum { get; }
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.TraceT GetVar();
						} //end interface

						public interface IWorkspaceXT
						{
							EXCMVarsT.TypePositionT Minimum { get; }
							EXCMVarsT.TypePositionT Maximum { get; }
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.WorkspaceXT GetVar();
						} //end interface

						public interface IWorkspaceYT
						{
							EXCMVarsT.TypePositionT Minimum { get; }
							EXCMVarsT.TypePositionT Maximum { get; }
							EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.PositionT.WorkspaceYT GetVar();
						} //end interface
					} //end partial class
					
					/// <summary><b><font color="Brown">CanOpenNodeIdT</font></b>
					/// <p></p></summary>
					public partial class CanOpenNodeIdT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.ICanOpenNodeIdT
					{
						private EXCMVarsT.TypeCanOpenNodeIdT minimum;
						private EXCMVarsT.TypeCanOpenNodeIdT maximum;

						#region Constructors
						/// <summary>Class Variable Constructor.</summary>
						///<param name="name">Variable Field name.</param> 
						///<param name="varFactory">Variable Factory.</param> 
						public CanOpenNodeIdT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
							: base(name)
						{
							// always save to plgx
							this.DefaultSaveData = true; 
						
							// create fields 
							minimum = new EXCMVarsT.TypeCanOpenNodeIdT("Minimum", varFactory);
							this.Add(minimum); 
							maximum = new EXCMVarsT.TypeCanOpenNodeIdT("Maximum", varFactory);
							this.Add(maximum); 
						
							// set default values 
							maximum.SetValue("127");
							minimum.SetValue("1");
							
							this.Fixed = true; 
						} //end constructor
						
						/// <summary>
						/// Copy constructor to clone from another EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.CanOpenNodeIdT.
        				/// Sets member variable values.
						/// </summary>
						public CanOpenNodeIdT(EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.CanOpenNodeIdT source) : base(source)
						{
							SetFields();
						} //end constructor
						protected CanOpenNodeIdT(EXCMVarsT.CmmoBaseT.RuntimeT.LimitsT.CanOpenNodeIdT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
						{
							SetFields();
						} //end constructor
						#endregion //Constructors
					} //end partial class
				} //end partial class
			} //end partial class
		} //end partial class
	} //end partial class
} //end namespace 
