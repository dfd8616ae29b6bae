/*
 * Defines JogModeT under ControllerT, a fixed complex variable with two children named Crawling
 * and Parameters. The IJogModeT interface exposes those children as ICrawlingT and IParametersT.
 * JogModeT also nests CrawlingT, which follows the same pattern with children named Velocity and
 * SlowMovingTime. In both classes the name-and-factory constructor builds and registers the
 * children. The copy constructors defer to the base and rebind the fields from Members by the same
 * keys. Neither class overrides DoInit.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

    namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
    {
        public  partial class CMMOSTVarsT : DrivesVarsT, Zallevia.TORNETOR.PlugInImplementation.CmmoSt.ICMMOSTVarsT
        {
                public partial class CmmoBaseT : GenBaseComplexVar, CMMOSTVarsT.ICmmoBaseT
                {
                    public partial class DataT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.IDataT
                    {
                        public partial class ControllerT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.IControllerT
                        {
                                public partial class JogModeT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IJogModeT
                                {
                                    /// <summary>
                                    /// Typed shortcuts to the two registered children; the
                                    /// constructors keep them equal to Members["Crawling"] and
                                    /// Members["Parameters"].
                                    /// </summary>
                                    private CrawlingT crawling;
                                    private ParametersT parameters;

                                    /// <summary>
                                    /// Initializes a new instance of the <see cref="JogModeT"/> class.
                                    /// </summary>
                                    /// <param name="name">The name of this variable.</param>
                                    /// <param name="varFactory">The variable factory.</param>
                                    public JogModeT(string name, VariantFactory varFactory) : base(name)
                                    {
                                        // DefaultSaveData is set on JogModeT itself; the
                                        // children's own settings come from their constructors.
                                        DefaultSaveData = true;
                                        // A CrawlingT child built by its own name-and-factory
                                        // constructor, so its two children exist before it is
                                        // added here.
                                        this.Add(this.crawling = new CrawlingT("Crawling", varFactory));
                                        this.Add(this.parameters = new ParametersT("Parameters", varFactory));
                                        this.Fixed = true;
                                    }
                                
           
                                    /// <summary>
                                    /// Initializes a new instance of the <see cref="JogModeT"/> class.
                                    /// </summary>
                                    /// <param name="source">The source.</param>
                                    public JogModeT(JogModeT source) : base(source)
                                    {
                                        // Rebinds the fields after the base constructor; without
                                        // this both interface getters would return null for a
                                        // copy.
                                        this.SetFields();
                                    }
                                
                                    /// <summary>
                                    /// Initializes a new instance of the <see cref="JogModeT"/> class.
                                    /// </summary>
                                    /// <param name="source">The source.</param>
                                    /// <param name="beginInit">The begin init.</param>
                                    /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                                    protected JogModeT(JogModeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                                    {
                                        // Same rebinding; beginInit and excludeExpressions are
                                        // consumed only by the base.
                                        this.SetFields();
                                    }
                                   
                                    /// <summary>
                                    /// Sets the fields.
                                    /// </summary>
                                    private void SetFields()
                                    {
                                        // The casts require that Crawling holds a CrawlingT and
                                        // Parameters holds a ParametersT, the types registered in
                                        // the first constructor.
                                        this.crawling = (CrawlingT)this.Members["Crawling"];
                                        this.parameters = (ParametersT)this.Members["Parameters"];
                                    }
    
                                    /// <summary>
                                    /// Explicit implementation returns the concrete CrawlingT as
                                    /// its interface type ICrawlingT, reachable only through an
                                    /// IJogModeT reference.
                                    /// </summary>
                                    ICrawlingT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IJogModeT.Crawling
                                    {
                                        get { return crawling; }
                                    }
                              
                                    IParametersT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IJogModeT.Parameters
                                    {
                                        get { return parameters; }
                                    }
                                     
                                    /// <summary>
                                    /// Returns this instance, so an IJogModeT reference can be
                                    /// turned back into the concrete JogModeT.
                                    /// </summary>
                                    Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.JogModeT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IJogModeT.GetVar()
                                    {
                                        return this;
                                    }

        
                                 #region Subclasses
                                 public partial class CrawlingT : GenBaseComplexVar, CmmoBaseT.DataT.ControllerT.JogModeT.ICrawlingT
                                 {
                                    /// <summary>
                                    /// Typed shortcuts to the Velocity and SlowMovingTime children
                                    /// of this CrawlingT node.
                                    /// </summary>
                                    private TypeVelocityJogModeLimitedT velocity;
                                    private TypeTimeLimitedT slowMovingTime;

                                    /// <summary>
                                    /// Initializes a new instance of the <see cref="CrawlingT"/> class.
                                    /// </summary>
                                    /// <param name="name">The name of this variable.</param>
                                    /// <param name="varFactory">The variable factory.</param>
                                    public CrawlingT(string name, VariantFactory varFactory) : base(name)
                                    {
                                            // Same setup order as the enclosing class: set
                                            // DefaultSaveData, add the children, then set Fixed.
                                            DefaultSaveData = true;
                                            // Velocity and SlowMovingTime are registered under
                                            // these exact strings, which SetFields uses as lookup
                                            // keys.
                                            this.Add(this.velocity = new TypeVelocityJogModeLimitedT("Velocity", varFactory));
                                            this.Add(this.slowMovingTime = new TypeTimeLimitedT("SlowMovingTime", varFactory));
                                            this.Fixed = true;
                                    }
        
           
                                    /// <summary>
                                    /// Initializes a new instance of the <see cref="CrawlingT"/> class.
                                    /// </summary>
                                    /// <param name="source">The source.</param>
                                    public CrawlingT(CmmoBaseT.DataT.ControllerT.JogModeT.CrawlingT source) : base(source)
                                    {
                                           // The parameter is written with its full nested path,
                                           // CmmoBaseT.DataT.ControllerT.JogModeT.CrawlingT, but
                                           // it is the same type as this class.
                                           this.SetFields();
                                    }
                                
                                    /// <summary>
                                    /// Initializes a new instance of the <see cref="CrawlingT"/> class.
                                    /// </summary>
                                    /// <param name="source">The source.</param>
                                    /// <param name="beginInit">The begin init.</param>
                                    /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                                    protected CrawlingT(CmmoBaseT.DataT.ControllerT.JogModeT.CrawlingT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                                    {
                                            // Rebinds both fields after the base constructor, as
                                            // the public copy constructor does.
                                            this.SetFields();
                                    }
                                  
                                    /// <summary>
                                    /// Sets the fields.
                                    /// </summary>
                                    private void SetFields()
                                    {
                                            // Both casts rely on the child types registered in the
                                            // first CrawlingT constructor.
                                            this.velocity = (TypeVelocityJogModeLimitedT)this.Members["Velocity"];
                                            this.slowMovingTime = (TypeTimeLimitedT)this.Members["SlowMovingTime"];
                                    }
     
                                    /// <summary>
                                    /// Explicit implementation, so Velocity is visible only through
                                    /// an ICrawlingT reference.
                                    /// </summary>
                                    TypeVelocityJogModeLimitedT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.JogModeT.ICrawlingT.Velocity
                                    {
                                        get { return velocity; }
                                    }
                    
                                }  /* CrawlingT */
        
                            #endregion
                        }  /* JogModeT */
                    }  /* ControllerT */
                }  /* DataT */
            }  /* CmmoBaseT */
        }
    }
