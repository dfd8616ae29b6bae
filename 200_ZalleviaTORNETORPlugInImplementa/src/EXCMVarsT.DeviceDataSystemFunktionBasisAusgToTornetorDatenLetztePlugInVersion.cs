using System.Linq;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
  /// <summary>

  /// EXCM specific implementation of a parameter tree node

	/// </summary>

  public partial class EXCMVarsT: DrivesVarsT, IEXCMVarsT
  {
    #region CmmoBase

    /// <summary>


    /// Specific implementation of EXCMVarsT leaves for container "CmmoBase"


    /// </summary>
    public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
    {
      #region variables

      #endregion
	  
      #region DeviceData

      /// <summary>

      /// Specific implementation of EXCMVarsT leaves for container "DeviceData"

      /// Contains device specific data

      /// </summary>
      public partial class DeviceDataT : GenBaseComplexVar, IDeviceDataT
      {
        #region variables

        #endregion

        #region SystemFunktionBasisAusg

        /// <summary>

        /// Specific implementation of EXCMVarsT leaves for variable "SystemFunktionBasisAusg"

        /// System Funktionsausgang Basis

        /// </summary>
        public partial class SystemFunktionBasisAusgT : GenBaseArrayVar, ISystemFunktionBasisAusgT
        {
          #region variables

          #endregion

          #region constructors

          /// <summary>

          /// Copy constructor.

          /// </summary>

          /// <param name="source">Instance to copy from</param>

          public SystemFunktionBasisAusgT(SystemFunktionBasisAusgT source)

            : base(source)

          {
          }

          /// <summary>

          /// Copy constructor taking parameter that decides whether to exclude expressions or not.

          /// </summary>

          /// <param name="source"></param>

          /// <param name="beginInit"></param>

          /// <param name="excludeExpressions"></param>

          protected SystemFunktionBasisAusgT(SystemFunktionBasisAusgT source, bool beginInit, bool excludeExpressions)

            : base(source, beginInit, excludeExpressions)

          {
          }

          #endregion

          #region array access

          /// <summary>
          /// The indexer casts each element to this class's ItemT, so it fails if Members holds any
          /// other type. Unlike its siblings, this class shows no name-based constructor. Its
          /// members come only through the copy constructors shown here or through the other part
          /// of this partial class.
          /// </summary>
          ItemT ISystemFunktionBasisAusgT.this[int i] { get { return (ItemT)this.Members[i]; } }
          /// <summary>
          /// Returns the base Count. For a freshly built instance this is 2, and for a copy it is
          /// whatever the source held.
          /// </summary>
          int ISystemFunktionBasisAusgT.GetCount() { return this.Count; }
          /// <summary>
          /// Returns this same instance, not a copy, so changes made through the result affect this
          /// node.
          /// </summary>
          SystemFunktionBasisAusgT ISystemFunktionBasisAusgT.GetVar() { return this; }

          #endregion

          #region member class

          /// <summary>

          /// Specific implementation of EXCMVarsT leaves for member "Item" within variable "SystemFunktionBasisAusg"

          /// System Funktionsausgang Basis

          /// </summary>
          public class ItemT : UIntVar
          {
            #region constructors

            /// <summary>

            /// Constructor.

            /// </summary>

            public ItemT(string name, VariantFactory varFactory)
              : base(name)
            {
              #region set property metadata

              // Each element is marked to be saved by default. The container class also sets this
              // flag, so saving does not depend on the container alone.
              DefaultSaveData = true;

              #endregion set property metadata
            }

			  
            /// <summary>

            /// Copy constructor.

            /// </summary>

            /// <param name="source">Instance to copy from</param>

            public ItemT(ItemT source)

              : base(source)

            {
            }

            /// <summary>

            /// Copy constructor taking parameter that decides whether to exclude expressions or not.

            /// </summary>

            /// <param name="source"></param>

            /// <param name="beginInit"></param>

            /// <param name="excludeExpressions"></param>

            protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)

              : base(source, beginInit, excludeExpressions)

            {
            }

            #endregion

          }

          #endregion

        }
        #endregion

        #region SystemEncoderPos

        /// <summary>

        /// Specific implementation of EXCMVarsT leaves for variable "SystemEncoderPos"

        /// 

        /// </summary>
        public class SystemEncoderPosT : GenBaseArrayVar, ISystemEncoderPosT
        {
          #region variables

          #endregion

          #region constructors

          /// <summary>

          /// Constructor.

          /// </summary>

		  public SystemEncoderPosT(string name, VariantFactory varFactory)

			: base(name, new ItemT("Item", varFactory))

		  {
		    #region set property metadata

		    // The container is flagged for saving by default. Each ItemT sets the same flag itself
		    // in its own constructor.
		    DefaultSaveData = true;

		    #endregion set property metadata

		    #region template member variables
		    
		    // The cast is sound only because the constructor above passes a new ItemT named "Item"
		    // to the base as the template. If that argument ever changes to another type, this
		    // cast throws InvalidCastException during construction.
		    ItemT _Template = (ItemT)TemplateMember;
		    // BeginInit is called on the template member only, not on the real members added
		    // below. The template is not one of the indexed items, so a caller of the indexer
		    // never sees it.
		    _Template.BeginInit();

		    #endregion

		    #region create member items

		    // The order of these Add calls fixes the positions: "Item0" lands at index 0 and
		    // "Item1" at index 1. The indexer reads Members by position, not by name, so
		    // reordering these lines would swap the two values silently.
		    this.Add(new ItemT("Item0", varFactory));
		    this.Add(new ItemT("Item1", varFactory));

	      	#endregion
		  }

	      /// <summary>

          /// Copy constructor.

          /// </summary>

          /// <param name="source">Instance to copy from</param>

          public SystemEncoderPosT(SystemEncoderPosT source)

            : base(source)

          {
          }

          /// <summary>

          /// Copy constructor taking parameter that decides whether to exclude expressions or not.

          /// </summary>

          /// <param name="source"></param>

          /// <param name="beginInit"></param>

          /// <param name="excludeExpressions"></param>

          protected SystemEncoderPosT(SystemEncoderPosT source, bool beginInit, bool excludeExpressions)

            : base(source, beginInit, excludeExpressions)

          {
          }

          #endregion

          #region array access

          /// <summary>
          /// Indexes run from 0 to 1 for arrays built by the name constructor. The count comes from
          /// the base, so a copied instance reports whatever its source held.
          /// </summary>
          ItemT ISystemEncoderPosT.this[int i] { get { return (ItemT)this.Members[i]; } }
          /// <summary>
          /// Reports the base Count, which is 2 after the name constructor runs.
          /// </summary>
          int ISystemEncoderPosT.GetCount() { return this.Count; }
          /// <summary>
          /// Returns this same instance, not a copy.
          /// </summary>
          SystemEncoderPosT ISystemEncoderPosT.GetVar() { return this; }

          #endregion

          #region member class

          /// <summary>

          /// Specific implementation of EXCMVarsT leaves for member "Item" within variable "SystemEncoderPos"

          /// 

          /// </summary>
          public class ItemT : IntVar
          {
            #region constructors

            /// <summary>

            /// Constructor.

            /// </summary>

            public ItemT(string name, VariantFactory varFactory)
              : base(name)
            {
              #region set property metadata

              // Signed element, so negative positions are representable. Each element also carries
              // its own save flag.
              DefaultSaveData = true;

              #endregion set property metadata
            }

			  
            /// <summary>

            /// Copy constructor.

            /// </summary>

            /// <param name="source">Instance to copy from</param>

            public ItemT(ItemT source)

              : base(source)

            {
            }

            /// <summary>

            /// Copy constructor taking parameter that decides whether to exclude expressions or not.

            /// </summary>

            /// <param name="source"></param>

            /// <param name="beginInit"></param>

            /// <param name="excludeExpressions"></param>

            protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)

              : base(source, beginInit, excludeExpressions)

            {
            }

            #endregion

          }

          #endregion

        }
        #endregion

        #region SystemCapturePosition

        /// <summary>

        /// Specific implementation of EXCMVarsT leaves for variable "SystemCapturePosition"

        /// 

        /// </summary>
        public class SystemCapturePositionT : GenBaseArrayVar, ISystemCapturePositionT
        {
          #region variables

          #endregion

          #region constructors

          /// <summary>

          /// Constructor.

          /// </summary>

		  public SystemCapturePositionT(string name, VariantFactory varFactory)

			: base(name, new ItemT("Item", varFactory))

		  {
		    #region set property metadata

		    // The container is saved by default.
		    DefaultSaveData = true;

		    #endregion set property metadata

		    #region template member variables
		    
		    // The template is cast back from the base. The cast holds only while the base call
		    // above passes this class's ItemT.
		    ItemT _Template = (ItemT)TemplateMember;
		    _Template.BeginInit();

		    #endregion

		    #region create member items

		    // "Item0" maps to index 0 and "Item1" to index 1. Both are signed IntVar values, so
		    // negative positions are allowed, unlike the UIntVar arrays.
		    this.Add(new ItemT("Item0", varFactory));
		    this.Add(new ItemT("Item1", varFactory));

	      	#endregion
		  }

	      /// <summary>

          /// Copy constructor.

          /// </summary>

          /// <param name="source">Instance to copy from</param>

          public SystemCapturePositionT(SystemCapturePositionT source)

            : base(source)

          {
          }

          /// <summary>

          /// Copy constructor taking parameter that decides whether to exclude expressions or not.

          /// </summary>

          /// <param name="source"></param>

          /// <param name="beginInit"></param>

          /// <param name="excludeExpressions"></param>

          protected SystemCapturePositionT(SystemCapturePositionT source, bool beginInit, bool excludeExpressions)

            : base(source, beginInit, excludeExpressions)

          {
          }

          #endregion

          #region array access

          /// <summary>
          /// Reads by position. An index outside 0 to 1 for a freshly built instance does not map
          /// to any member.
          /// </summary>
          ItemT ISystemCapturePositionT.this[int i] { get { return (ItemT)this.Members[i]; } }
          /// <summary>
          /// Reports the base Count, which is 2 after the name constructor runs.
          /// </summary>
          int ISystemCapturePositionT.GetCount() { return this.Count; }
          /// <summary>
          /// Returns this same instance, not a copy.
          /// </summary>
          SystemCapturePositionT ISystemCapturePositionT.GetVar() { return this; }

          #endregion

          #region member class

          /// <summary>

          /// Specific implementation of EXCMVarsT leaves for member "Item" within variable "SystemCapturePosition"

          /// 

          /// </summary>
          public class ItemT : IntVar
          {
            #region constructors

            /// <summary>

            /// Constructor.

            /// </summary>

            public ItemT(string name, VariantFactory varFactory)
              : base(name)
            {
              #region set property metadata

              // Signed element that is saved by default, like the container.
              DefaultSaveData = true;

              #endregion set property metadata
            }

			  
            /// <summary>

            /// Copy constructor.

            /// </summary>

            /// <param name="source">Instance to copy from</param>

            public ItemT(ItemT source)

              : base(source)

            {
            }

            /// <summary>

            /// Copy constructor taking parameter that decides whether to exclude expressions or not.

            /// </summary>

            /// <param name="source"></param>

            /// <param name="beginInit"></param>

            /// <param name="excludeExpressions"></param>

            protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)

              : base(source, beginInit, excludeExpressions)

            {
            }

            #endregion

          }

          #endregion

        }
        #endregion

        #region SystemBeschlSoll

        /// <summary>

        /// Specific implementation of EXCMVarsT leaves for variable "SystemBeschlSoll"

        /// 

		/// </summary>
        public class SystemBeschlSollT : GenBaseArrayVar, ISystemBeschlSollT
        {
          #region variables

          #endregion

          #region constructors

          /// <summary>

          /// Constructor.

          /// </summary>

		  public SystemBeschlSollT(string name, VariantFactory varFactory)

			: base(name, new ItemT("Item", varFactory))

		  {
		    #region set property metadata

		    // The container is saved by default.
		    DefaultSaveData = true;

		    #endregion set property metadata

		    #region template member variables
		    
		    // The cast relies on the base constructor's template argument being this class's
		    // ItemT.
		    ItemT _Template = (ItemT)TemplateMember;
		    _Template.BeginInit();

		    #endregion

		    #region create member items

		    // Two signed entries, at index 0 and index 1. They share one layout with the
		    // actual-acceleration array, so index i means the same slot in both.
		    this.Add(new ItemT("Item0", varFactory));
		    this.Add(new ItemT("Item1", varFactory));

	      	#endregion
		  }

	      /// <summary>

          /// Copy constructor.

          /// </summary>

          /// <param name="source">Instance to copy from</param>

          public SystemBeschlSollT(SystemBeschlSollT source)

            : base(source)

          {
          }

          /// <summary>

          /// Copy constructor taking parameter that decides whether to exclude expressions or not.

          /// </summary>

          /// <param name="source"></param>

          /// <param name="beginInit"></param>

          /// <param name="excludeExpressions"></param>

          protected SystemBeschlSollT(SystemBeschlSollT source, bool beginInit, bool excludeExpressions)

            : base(source, beginInit, excludeExpressions)

          {
          }

          #endregion

          #region array access

          /// <summary>
          /// Positional read cast to this class's ItemT. Valid indexes are 0 to 1 after the name
          /// constructor runs.
          /// </summary>
          ItemT ISystemBeschlSollT.this[int i] { get { return (ItemT)this.Members[i]; } }
          /// <summary>
          /// Reports the base Count, which is 2 after the name constructor runs.
          /// </summary>
          int ISystemBeschlSollT.GetCount() { return this.Count; }
          /// <summary>
          /// Returns this same instance, not a copy.
          /// </summary>
          SystemBeschlSollT ISystemBeschlSollT.GetVar() { return this; }

          #endregion

          #region member class

          /// <summary>

          /// Specific implementation of EXCMVarsT leaves for member "Item" within variable "SystemBeschlSoll"

          /// 

          /// </summary>
          public class ItemT : IntVar
          {
            #region constructors

            /// <summary>

            /// Constructor.

            /// </summary>

            public ItemT(string name, VariantFactory varFactory)
              : base(name)
            {
              #region set property metadata

              // Signed element. Each array member is saved by default.
              DefaultSaveData = true;

              #endregion set property metadata
            }

			  
            /// <summary>

            /// Copy constructor.

            /// </summary>

            /// <param name="source">Instance to copy from</param>

            public ItemT(ItemT source)

              : base(source)

            {
            }

            /// <summary>

            /// Copy constructor taking parameter that decides whether to exclude expressions or not.

            /// </summary>

            /// <param name="source"></param>

            /// <param name="beginInit"></param>

            /// <param name="excludeExpressions"></param>

            protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)

              : base(source, beginInit, excludeExpressions)

            {
            }

            #endregion

          }

          #endregion

        }
        #endregion

        #region SystemBeschlIst

        /// <summary>

        /// Specific implementation of EXCMVarsT leaves for variable "SystemBeschlIst"

        /// 

        /// </summary>
        public class SystemBeschlIstT : GenBaseArrayVar, ISystemBeschlIstT
        {
          #region variables

          #endregion

          #region constructors

          /// <summary>

          /// Constructor.

          /// </summary>

		  public SystemBeschlIstT(string name, VariantFactory varFactory)

			: base(name, new ItemT("Item", varFactory))

		  {
		    #region set property metadata

		    // The container is saved by default.
		    DefaultSaveData = true;

		    #endregion set property metadata

		    #region template member variables
		    
		    // The template cast depends on the base receiving this class's ItemT.
		    ItemT _Template = (ItemT)TemplateMember;
		    _Template.BeginInit();

		    #endregion

		    #region create member items

		    // Two signed entries, at index 0 and index 1. They follow the same index layout as the
		    // set-acceleration array.
		    this.Add(new ItemT("Item0", varFactory));
		    this.Add(new ItemT("Item1", varFactory));

	      	#endregion
		  }

	      /// <summary>

          /// Copy constructor.

          /// </summary>

          /// <param name="source">Instance to copy from</param>

          public SystemBeschlIstT(SystemBeschlIstT source)

            : base(source)

          {
          }

          /// <summary>

          /// Copy constructor taking parameter that decides whether to exclude expressions or not.

          /// </summary>

          /// <param name="source"></param>

          /// <param name="beginInit"></param>

          /// <param name="excludeExpressions"></param>

          protected SystemBeschlIstT(SystemBeschlIstT source, bool beginInit, bool excludeExpressions)

            : base(source, beginInit, excludeExpressions)

          {
          }

          #endregion

          #region array access

          /// <summary>
          /// Positional read. An index outside 0 to 1 does not map to a member of a freshly built
          /// instance.
          /// </summary>
          ItemT ISystemBeschlIstT.this[int i] { get { return (ItemT)this.Members[i]; } }
          /// <summary>
          /// Reports the base Count, which is 2 after the name constructor runs.
          /// </summary>
          int ISystemBeschlIstT.GetCount() { return this.Count; }
          /// <summary>
          /// Returns this same instance, not a copy.
          /// </summary>
          SystemBeschlIstT ISystemBeschlIstT.GetVar() { return this; }

          #endregion

          #region member class

          /// <summary>

          /// Specific implementation of EXCMVarsT leaves for member "Item" within variable "SystemBeschlIst"

          /// 

          /// </summary>
          public class ItemT : IntVar
          {
            #region constructors

            /// <summary>

            /// Constructor.

            /// </summary>

            public ItemT(string name, VariantFactory varFactory)
              : base(name)
            {
              #region set property metadata

              // Signed element. Each array member is saved by default.
              DefaultSaveData = true;

              #endregion set property metadata
            }

			  
            /// <summary>

            /// Copy constructor.

            /// </summary>

            /// <param name="source">Instance to copy from</param>

            public ItemT(ItemT source)

              : base(source)

            {
            }

            /// <summary>

            /// Copy constructor taking parameter that decides whether to exclude expressions or not.

            /// </summary>

            /// <param name="source"></param>

            /// <param name="beginInit"></param>

            /// <param name="excludeExpressions"></param>

            protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)

              : base(source, beginInit, excludeExpressions)

            {
            }

            #endregion

          }

          #endregion

        }
        #endregion

        #region VerfahrsatzSatzStartVerz

        /// <summary>

        /// Specific implementation of EXCMVarsT leaves for variable "VerfahrsatzSatzStartVerz"

        /// Startverz. in [ms]

        /// </summary>
        public class VerfahrsatzSatzStartVerzT : GenBaseArrayVar, IVerfahrsatzSatzStartVerzT
        {
          #region variables

          #endregion

          #region constructors

          /// <summary>

          /// Constructor.

          /// </summary>

		  public VerfahrsatzSatzStartVerzT(string name, VariantFactory varFactory)

			: base(name, new ItemT("Item", varFactory))

		  {
		    #region set property metadata

		    // The container is saved by default.
		    DefaultSaveData = true;

		    #endregion set property metadata

		    #region template member variables
		    
		    // The cast relies on the base call passing this class's ItemT as the template.
		    ItemT _Template = (ItemT)TemplateMember;
		    _Template.BeginInit();

		    #endregion

		    #region create member items

		    // This array always starts with exactly 32 members, named "Item0" to "Item31" in index
		    // order. Valid indexes for the indexer are 0 to 31. Adding or removing a line here
		    // changes what GetCount returns and which indexes are valid.
		    this.Add(new ItemT("Item0", varFactory));
		    this.Add(new ItemT("Item1", varFactory));
		    this.Add(new ItemT("Item2", varFactory));
		    this.Add(new ItemT("Item3", varFactory));
		    this.Add(new ItemT("Item4", varFactory));
		    this.Add(new ItemT("Item5", varFactory));
		    this.Add(new ItemT("Item6", varFactory));
		    this.Add(new ItemT("Item7", varFactory));
		    this.Add(new ItemT("Item8", varFactory));
		    this.Add(new ItemT("Item9", varFactory));
		    this.Add(new ItemT("Item10", varFactory));
		    this.Add(new ItemT("Item11", varFactory));
		    this.Add(new ItemT("Item12", varFactory));
		    this.Add(new ItemT("Item13", varFactory));
		    this.Add(new ItemT("Item14", varFactory));
		    this.Add(new ItemT("Item15", varFactory));
		    this.Add(new ItemT("Item16", varFactory));
		    this.Add(new ItemT("Item17", varFactory));
		    this.Add(new ItemT("Item18", varFactory));
		    this.Add(new ItemT("Item19", varFactory));
		    this.Add(new ItemT("Item20", varFactory));
		    this.Add(new ItemT("Item21", varFactory));
		    this.Add(new ItemT("Item22", varFactory));
		    this.Add(new ItemT("Item23", varFactory));
		    this.Add(new ItemT("Item24", varFactory));
		    this.Add(new ItemT("Item25", varFactory));
		    this.Add(new ItemT("Item26", varFactory));
		    this.Add(new ItemT("Item27", varFactory));
		    this.Add(new ItemT("Item28", varFactory));
		    this.Add(new ItemT("Item29", varFactory));
		    this.Add(new ItemT("Item30", varFactory));
		    this.Add(new ItemT("Item31", varFactory));

	      	#endregion
		  }

	      /// <summary>

          /// Copy constructor.

          /// </summary>

          /// <param name="source">Instance to copy from</param>

          public VerfahrsatzSatzStartVerzT(VerfahrsatzSatzStartVerzT source)

            : base(source)

          {
          }

          /// <summary>

          /// Copy constructor taking parameter that decides whether to exclude expressions or not.

          /// </summary>

          /// <param name="source"></param>

          /// <param name="beginInit"></param>

          /// <param name="excludeExpressions"></param>

          protected VerfahrsatzSatzStartVerzT(VerfahrsatzSatzStartVerzT source, bool beginInit, bool excludeExpressions)

            : base(source, beginInit, excludeExpressions)

          {
          }

          #endregion

          #region array access

          /// <summary>
          /// The index goes straight to Members with no bounds check of its own. An index outside 0
          /// to 31 fails in whatever Members does with it. Each element is cast to this class's own
          /// ItemT, so every member must be created as that type.
          /// </summary>
          ItemT IVerfahrsatzSatzStartVerzT.this[int i] { get { return (ItemT)this.Members[i]; } }
          /// <summary>
          /// Reports the base Count, which is 32 after the name constructor runs.
          /// </summary>
          int IVerfahrsatzSatzStartVerzT.GetCount() { return this.Count; }
          /// <summary>
          /// Returns this same instance, not a copy.
          /// </summary>
          VerfahrsatzSatzStartVerzT IVerfahrsatzSatzStartVerzT.GetVar() { return this; }

          #endregion

          #region member class

          /// <summary>

          /// Specific implementation of EXCMVarsT leaves for member "Item" within variable "VerfahrsatzSatzStartVerz"

          /// Startverz. in [ms]

          /// </summary>
          public class ItemT : UIntVar
          {
            #region constructors

            /// <summary>

            /// Constructor.

            /// </summary>

            public ItemT(string name, VariantFactory varFactory)
              : base(name)
            {
              #region set property metadata

              // Unsigned element, so a negative delay cannot be represented. The member comment
              // gives the unit as milliseconds.
              DefaultSaveData = true;

              #endregion set property metadata
            }

			  
            /// <summary>

            /// Copy constructor.

            /// </summary>

            /// <param name="source">Instance to copy from</param>

            public ItemT(ItemT source)

              : base(source)

            {
            }

            /// <summary>

            /// Copy constructor taking parameter that decides whether to exclude expressions or not.

            /// </summary>

            /// <param name="source"></param>

            /// <param name="beginInit"></param>

            /// <param name="excludeExpressions"></param>

            protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)

              : base(source, beginInit, excludeExpressions)

            {
            }

            #endregion

          }

          #endregion

        }
        #endregion

        #region TornetorDatenMinPlugInVersion

        /// <summary>

        /// Specific implementation of EXCMVarsT leaves for variable "TornetorDatenMinPlugInVersion"

        /// TORNETOR-Data is only valid for PlugIn with newer SW version

        /// </summary>
        public class TornetorDatenMinPlugInVersionT : GenBaseArrayVar, ITornetorDatenMinPlugInVersionT
        {
          #region variables

          #endregion

          #region constructors

          /// <summary>

          /// Constructor.

          /// </summary>

		  public TornetorDatenMinPlugInVersionT(string name, VariantFactory varFactory)

			: base(name, new ItemT("Item", varFactory))

		  {
		    #region set property metadata

		    // The container is saved by default.
		    DefaultSaveData = true;

		    #endregion set property metadata

		    #region template member variables
		    
		    // The template built in the base call is a TornetorDatenMinPlugInVersionT.ItemT. Nested
		    // ItemT classes with the same name exist in the sibling arrays, so this cast must keep
		    // referring to this class's own ItemT.
		    ItemT _Template = (ItemT)TemplateMember;
		    _Template.BeginInit();

		    #endregion

		    #region create member items

		    // Two entries, at index 0 and index 1. Stored data is checked against these entries,
		    // so their positions must stay stable across saves.
		    this.Add(new ItemT("Item0", varFactory));
		    this.Add(new ItemT("Item1", varFactory));

	      	#endregion
		  }

	      /// <summary>

          /// Copy constructor.

          /// </summary>

          /// <param name="source">Instance to copy from</param>

          public TornetorDatenMinPlugInVersionT(TornetorDatenMinPlugInVersionT source)

            : base(source)

          {
          }

          /// <summary>

          /// Copy constructor taking parameter that decides whether to exclude expressions or not.

          /// </summary>

          /// <param name="source"></param>

          /// <param name="beginInit"></param>

          /// <param name="excludeExpressions"></param>

          protected TornetorDatenMinPlugInVersionT(TornetorDatenMinPlugInVersionT source, bool beginInit, bool excludeExpressions)

            : base(source, beginInit, excludeExpressions)

          {
          }

          #endregion

          #region array access

          /// <summary>
          /// Positional read of an unsigned entry. Index 0 and index 1 are the only members a fresh
          /// instance holds.
          /// </summary>
          ItemT ITornetorDatenMinPlugInVersionT.this[int i] { get { return (ItemT)this.Members[i]; } }
          /// <summary>
          /// Reports the base Count, which is 2 after the name constructor runs.
          /// </summary>
          int ITornetorDatenMinPlugInVersionT.GetCount() { return this.Count; }
          /// <summary>
          /// Returns this same instance, not a copy.
          /// </summary>
          TornetorDatenMinPlugInVersionT ITornetorDatenMinPlugInVersionT.GetVar() { return this; }

          #endregion

          #region member class

          /// <summary>

          /// Specific implementation of EXCMVarsT leaves for member "Item" within variable "TornetorDatenMinPlugInVersion"

          /// TORNETOR-Data is only valid for PlugIn with newer SW version

          /// </summary>
          public class ItemT : UIntVar
          {
            #region constructors

            /// <summary>

            /// Constructor.

            /// </summary>

            public ItemT(string name, VariantFactory varFactory)
              : base(name)
            {
              #region set property metadata

              // Unsigned version element that is saved by default.
              DefaultSaveData = true;

              #endregion set property metadata
            }

			  
            /// <summary>

            /// Copy constructor.

            /// </summary>

            /// <param name="source">Instance to copy from</param>

            public ItemT(ItemT source)

              : base(source)

            {
            }

            /// <summary>

            /// Copy constructor taking parameter that decides whether to exclude expressions or not.

            /// </summary>

            /// <param name="source"></param>

            /// <param name="beginInit"></param>

            /// <param name="excludeExpressions"></param>

            protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)

              : base(source, beginInit, excludeExpressions)

            {
            }

            #endregion

          }

          #endregion

        }
        #endregion

        #region TornetorDatenLetztePlugInVersion

        /// <summary>

        /// Specific implementation of EXCMVarsT leaves for variable "TornetorDatenLetztePlugInVersion"

        /// TORNETOR-Data is only valid for PlugIn with older SW version

        /// </summary>
        public class TornetorDatenLetztePlugInVersionT : GenBaseArrayVar, ITornetorDatenLetztePlugInVersionT
        {
          #region variables

          #endregion

          #region constructors

          /// <summary>

          /// Constructor.

          /// </summary>

		  public TornetorDatenLetztePlugInVersionT(string name, VariantFactory varFactory)

			: base(name, new ItemT("Item", varFactory))

		  {
		    #region set property metadata

		    // The container is saved by default.
		    DefaultSaveData = true;

		    #endregion set property metadata

		    #region template member variables
		    
		    // This is the same template pattern as the minimum-version array. The cast depends on
		    // the base having received a new ItemT from this class.
		    ItemT _Template = (ItemT)TemplateMember;
		    _Template.BeginInit();

		    #endregion

		    #region create member items

		    // Two entries, at index 0 and index 1. This array mirrors the minimum-version array,
		    // so the two arrays should keep the same member count and order.
		    this.Add(new ItemT("Item0", varFactory));
		    this.Add(new ItemT("Item1", varFactory));

	      	#endregion
		  }

	      /// <summary>

          /// Copy constructor.

          /// </summary>

          /// <param name="source">Instance to copy from</param>

          public TornetorDatenLetztePlugInVersionT(TornetorDatenLetztePlugInVersionT source)

            : base(source)

          {
          }

          /// <summary>

          /// Copy constructor taking parameter that decides whether to exclude expressions or not.

          /// </summary>

          /// <param name="source"></param>

          /// <param name="beginInit"></param>

          /// <param name="excludeExpressions"></param>

          protected TornetorDatenLetztePlugInVersionT(TornetorDatenLetztePlugInVersionT source, bool beginInit, bool excludeExpressions)

            : base(source, beginInit, excludeExpressions)

          {
          }

          #endregion

          #region array access

          /// <summary>
          /// Positional read of an unsigned entry. A fresh instance holds only index 0 and index 1.
          /// </summary>
          ItemT ITornetorDatenLetztePlugInVersionT.this[int i] { get { return (ItemT)this.Members[i]; } }
          /// <summary>
          /// Reports the base Count, which is 2 after the name constructor runs.
          /// </summary>
          int ITornetorDatenLetztePlugInVersionT.GetCount() { return this.Count; }
          /// <summary>
          /// Returns this same instance, not a copy.
          /// </summary>
          TornetorDatenLetztePlugInVersionT ITornetorDatenLetztePlugInVersionT.GetVar() { return this; }

          #endregion

          #region member class

          /// <summary>

          /// Specific implementation of EXCMVarsT leaves for member "Item" within variable "TornetorDatenLetztePlugInVersion"

          /// TORNETOR-Data is only valid for PlugIn with older SW version

          /// </summary>
          public class ItemT : UIntVar
          {
            #region constructors

            /// <summary>

            /// Constructor.

            /// </summary>

            public ItemT(string name, VariantFactory varFactory)
              : base(name)
            {
              #region set property metadata

              // Unsigned version element that is saved by default.
              DefaultSaveData = true;

              #endregion set property metadata
            }

			  
            /// <summary>

            /// Copy constructor.

            /// </summary>

            /// <param name="source">Instance to copy from</param>

            public ItemT(ItemT source)

              : base(source)

            {
            }

            /// <summary>

            /// Copy constructor taking parameter that decides whether to exclude expressions or not.

            /// </summary>

            /// <param name="source"></param>

            /// <param name="beginInit"></param>

            /// <param name="excludeExpressions"></param>

            protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)

              : base(source, beginInit, excludeExpressions)

            {
            }

            #endregion

          }

          #endregion

        }
        #endregion

      }
      #endregion

    }
    #endregion

  }
}
