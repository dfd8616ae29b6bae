namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
   using System;

   using Zallevia.Common;
   using Zallevia.Common.Logger;
   using Zallevia.EditorSDK;

   using Zallevia.EditorSDK.Data;
   using Zallevia.EditorSDK.Rules;
   using Zallevia.TORNETOR.PlugInBase;
   using Zallevia.ClosedLoopSimulation;
   using Zallevia.TORNETOR.PlugInBase.Drives;

   using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;

   public partial class CMMOSTVarsT 
   {
      public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
      {
         public partial class PluginT : GenBaseComplexVar, IPluginT
         {
            /// <summary>
            /// State flags of the plug-in, such as user choices, suppressed warnings and ongoing
            /// upload, sync, import or simulation, plus the firmware version.
            /// </summary>
            public interface IConfigurationT
            {
               #region Properties

               /// <summary>
               /// Gets the ask user flag.
               /// </summary>
               BoolVar AskUser { get; }

               /// <summary>
               /// Gets the user wants to reset flag.
               /// </summary>
               BoolVar UserWantsToReset { get; }

               /// <summary>
               /// Gets the user wants to delete position table flag.
               /// </summary>
               BoolVar UserWantsToDeletePositionTable { get; }

               /// <summary>
               /// Gets the supress automatic download warning flag.
               /// </summary>
               BoolVar SupressAutomaticDownloadWarning { get; }

               /// <summary>
               /// Gets the supress reset flag.
               /// </summary>
               BoolVar SupressReset { get; }

               /// <summary>
               /// Gets the deactivate validator flag.
               /// </summary>
               BoolVar DeactivateValidator { get; }

               /// <summary>
               /// Gets the activate terminal flag.
               /// </summary>
               /// <value>
               /// The activate terminal.
               /// </value>
               BoolVar ActivateTerminal { get; }

               /// <summary>
               /// Merkt sich den Zustand beim Wechsel des Einheitensystems
               /// </summary>
               /// <value>
               /// <c>true</c> if [changing measurement system]; otherwise, <c>false</c>.
               /// </value>
               BoolVar ChangingMeasurementSystem { get; }

               /// <summary>
               /// Gets the changing configuration flag.
               /// </summary>
               BoolVar ChangingConfiguration { get; }

               /// <summary>
               /// Gets the synchronized flag.
               /// </summary>
               /// <value>
               /// <c>true</c> if synchronized; otherwise, <c>false</c>.
               /// </value>
               BoolVar Synchronized { get; }

               /// <summary>
               /// Gets the uploading flag.
               /// </summary>
               /// <value>
               /// <c>true</c> if uploading; otherwise, <c>false</c>.
               /// </value>
               BoolVar Uploading { get; }

               /// <summary>
               /// Gets the syncing flag.
               /// </summary>
               /// <value>
               /// <c>true</c> if syncing; otherwise, <c>false</c>.
               /// </value>
               BoolVar Syncing { get; }

               /// <summary>
               /// Gets the importing flag.
               /// </summary>
               /// <value>
               /// <c>true</c> if importing; otherwise, <c>false</c>.
               /// </value>
               BoolVar Importing { get; }

               /// <summary>
               /// Gets the simulating flag.
               /// </summary>
               /// <value>
               /// <c>true</c> if [simulating]; otherwise, <c>false</c>.
               /// </value>
               BoolVar Simulating { get; }

               /// <summary>
               /// Gets the version.
               /// </summary>
               /// <value>
               /// The version.
               /// </value>
               ConfigurationT.IVersionT Version { get; }

               #endregion

               #region Methods

               /// <summary>
               /// Returns the underlying configuration variable behind this view.
               /// </summary>
               ConfigurationT GetVar();

               #endregion
            }

            public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT
            { 
                #region Properties

                /// <summary>
                /// Gets the activate terminal flag.
                /// </summary>
                /// <value>
                /// The activate terminal.
                /// </value>
                BoolVar IConfigurationT.ActivateTerminal
                {
                   get
                   {
                      return this.activateTerminal;
                   }
                }

                /// <summary>
                /// Merkt sich den Zustand beim Wechsel des Einheitensystems
                /// </summary>
                /// <value>
                /// <c>true</c> if [changing measurement system]; otherwise, <c>false</c>.
                /// </value>
                BoolVar IConfigurationT.ChangingMeasurementSystem
                {
                   get
                   {
                      return this.changingMeasurementSystem;
                   }
                }

                /// <summary>
                /// Gets the changing configuration flag.
                /// </summary>
                BoolVar IConfigurationT.ChangingConfiguration
                {
                   get
                   {
                      return this.changingConfiguration;
                   }
                }
                /// <summary>
                /// Gets the synchronized flag.
                /// </summary>
                /// <value>
                /// <c>true</c> if synchronized; otherwise, <c>false</c>.
                /// </value>
                BoolVar IConfigurationT.Synchronized
                {
                   get
                   {
                      return this.synchronized;
                   }
                }

                /// <summary>
                /// Gets the uploading flag.
                /// </summary>
                /// <value>
                /// <c>true</c> if uploading; otherwise, <c>false</c>.
                /// </value>
                BoolVar IConfigurationT.Uploading
                {
                   get
                   {
                      return this.uploading;
                   }
                }

                /// <summary>
                /// Gets the syncing flag.
                /// </summary>
                /// <value>
                /// <c>true</c> if syncing; otherwise, <c>false</c>.
                /// </value>
                BoolVar IConfigurationT.Syncing
                {
                   get
                   {
                      return this.syncing;
                   }
                }

                /// <summary>
                /// Gets the importing flag.
                /// </summary>
                /// <value>
                /// <c>true</c> if importing; otherwise, <c>false</c>.
                /// </value>
                BoolVar IConfigurationT.Importing
                {
                   get
                   {
                      return this.importing;
                   }
                }

                /// <summary>
                /// Gets the simulating flag.
                /// </summary>
                /// <value>
                /// <c>true</c> if [simulating]; otherwise, <c>false</c>.
                /// </value>
                BoolVar IConfigurationT.Simulating
                {
                   get
                   {
                      return this.simulating;
                   }
                }

                /// <summary>
                /// Gets the version.
                /// </summary>
                /// <value>
                /// The version.
                /// </value>
                IVersionT IConfigurationT.Version
                {
                   get
                   {
                      return this.version;
                   }
                }
                #endregion

                #region Explicite

                /// <summary>
                /// Returns this object, since the class is both the variable and its typed view.
                /// </summary>
                ConfigurationT IConfigurationT.GetVar()
                {
                   return this;
                }
				#endregion
                #region Versioning

                /// <summary>
                /// Version with major, minor, patch and build number.
                /// </summary>
                public class VersionT : GenBaseComplexVar, IVersionT
                {
                    #region Fields

                    /// <summary>
                    /// Version parts are kept as separate integer variables, so each is saved and
                    /// compared on its own.
                    /// </summary>
                    private IntVar major;

                    private IntVar minor;

                    private IntVar patch;

                    private IntVar build;

                    #endregion
                    #region Constructors and Destructors

                    /// <summary>
                    /// Implements <see cref="GenBaseComplexVar.GenBaseComplexVar(string)"/>.
                    /// </summary>
                    /// <param name="name">Initial name</param>
                    /// <param name="varFactory"></param>
                    public VersionT(string name, VariantFactory varFactory)
                       : base(name)
                    {
                       // Marks the version group so it is written when the settings are saved.
                       this.DefaultSaveData = true;

                       // Member names are the keys SetFields reads back in copies; changing one
                       // here requires the same change there.
                       this.Add(this.major = new IntVar("Major"));
                       this.Add(this.minor = new IntVar("Minor"));
                       this.Add(this.patch = new IntVar("Patch"));
                       this.Add(this.build = new IntVar("Build"));

                       // Each part is also flagged for saving, so a stored version keeps all four
                       // numbers.
                       this.build.DefaultSaveData = true;
                       this.major.DefaultSaveData = true;
                       this.minor.DefaultSaveData = true;
                       this.patch.DefaultSaveData = true;
                       // Freezes the member set once the four parts exist.
                       this.Fixed = true;
                    }

                    /// <summary>
                    /// Copy-Constructor
                    /// </summary>
                    /// <param name="source">Source constructor.</param>
                    public VersionT(VersionT source)
                       : base(source)
                    {
                       // Rebinds the fields to the members copied by the base constructor; without
                       // it they stay null.
                       this.SetFields();
                    }

                    /// <summary>
                    /// Copy-Constructor for special internal use only.
                    /// </summary>
                    /// <param name="source">Source constructor.</param>
                    /// <param name="beginInit">Flag indicating BeginInit.</param>
                    /// <param name="excludeExpressions">Flag indicating exclusion of expressions.</param>
                    protected VersionT(VersionT source, bool beginInit, bool excludeExpressions)
                       : base(source, beginInit, excludeExpressions)
                    {
                       // Same rebinding for the framework copy path with init and expression
                       // options.
                       this.SetFields();
                    }

                    #endregion

                    #region Methods

                    /// <summary>
                    /// Initializes the object.
                    /// </summary>
                    /// <param name="calcFactory">Factory to create calculators.</param>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                       // Adds no behaviour of its own; initialisation is left to the base class.
                       base.DoInit(calcFactory);
                    }

                    private void SetFields()
                    {
                       // The casts throw if a member is missing or has another type, so the names
                       // must match the constructor.
                       this.major = (IntVar)this.Members["Major"];
                       this.minor = (IntVar)this.Members["Minor"];
                       this.patch = (IntVar)this.Members["Patch"];
                       this.build = (IntVar)this.Members["Build"];
                    }

                    #endregion

                    #region Properties

                    /// <summary>
                    /// Gets the major.
                    /// </summary>
                    /// <value>
                    /// The major.
                    /// </value>
                    IntVar IVersionT.Major
                    {
                       get
                       {
                          return this.major;
                       }
                    }

                    /// <summary>
                    /// Gets the minor.
                    /// </summary>
                    /// <value>
                    /// The minor.
                    /// </value>
                    IntVar IVersionT.Minor
                    {
                       get
                       {
                          return this.minor;
                       }
                    }

                    /// <summary>
                    /// Gets the patch.
                    /// </summary>
                    /// <value>
                    /// The patch.
                    /// </value>
                    IntVar IVersionT.Patch
                    {
                       get
                       {
                          return this.patch;
                       }
                    }

                    /// <summary>
                    /// Gets the build.
                    /// </summary>
                    /// <value>
                    /// The build.
                    /// </value>
                    IntVar IVersionT.Build
                    {
                       get
                       {
                          return this.build;
                       }
                    }
                    #endregion

                    #region Explicite

                    /// <summary>
                    /// Returns this object, since the class is both the variable and its typed
                    /// view.
                    /// </summary>
                    VersionT IVersionT.GetVar()
                    {
                       return this;
                    }

                    #endregion
                } // end class VersionT

                #region Explicit

                /// <summary>
                /// Version with major, minor, patch and build number.
                /// </summary>
                public interface IVersionT
                {
                    #region Properties

                    /// <summary>
                    /// Gets the major.
                    /// </summary>
                    /// <value>
                    /// The major.
                    /// </value>
                    IntVar Major { get; }

                    /// <summary>
                    /// Gets the minor.
                    /// </summary>
                    /// <value>
                    /// The minor.
                    /// </value>
                    IntVar Minor { get; }

                    /// <summary>
                    /// Gets the patch.
                    /// </summary>
                    /// <value>
                    /// The patch.
                    /// </value>
                    IntVar Patch { get; }

                    /// <summary>
                    /// Gets the build.
                    /// </summary>
                    /// <value>
                    /// The build.
                    /// </value>
                    IntVar Build { get; }

                    #endregion

                    #region Methods

                    /// <summary>
                    /// Returns the underlying version variable behind this view.
                    /// </summary>
                    VersionT GetVar();

                    #endregion
                }

                #endregion
                #endregion
            }    // end class ConfigurationT
         } // end class PluginT
      } // end class CmmoBaseT
   } // end class CMMOSTVarsT
} // end namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
