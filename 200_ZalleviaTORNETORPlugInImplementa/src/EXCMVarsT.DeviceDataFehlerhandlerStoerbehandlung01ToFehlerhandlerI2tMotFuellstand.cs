using System.Linq;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation;
using Zallevia.TORNETOR.PlugInImplementation.Excm;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop;

#region DataDevice class
namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
  public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
  {
    #region CmmoBaseT class
    public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
    {
      #region DeviceDataT class
      public partial class DeviceDataT : GenBaseComplexVar, IDeviceDataT
      {

        #region FehlerhandlerStoerbehandlung01T class
        public partial class FehlerhandlerStoerbehandlung01T : GenBaseArrayVar, IFehlerhandlerStoerbehandlung01T
        {
          #region Copy constructor
          /// <summary>
          /// Copy constructor.
          /// </summary>
          /// <param name=source">Source object.</param>
          public FehlerhandlerStoerbehandlung01T(FehlerhandlerStoerbehandlung01T source)
            : base(source) { }
          #endregion

          #region protected FehlerhandlerStoerbehandlung01T(FehlerhandlerStoerbehandlung01T source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
          /// <summary>
          /// Used to construct the complete object tree underneath this array. Mainly used to
          /// create copies.
          /// </summary>
          /// <param name="source">Source object</param>
          /// <param name="beginInit">True, if this is a new created object, otherwise false.</param>
          /// <param name="excludeExpressions">True, if the object tree should be build without expressions.</param>
          protected FehlerhandlerStoerbehandlung01T(FehlerhandlerStoerbehandlung01T source, bool beginInit, bool excludeExpressions)
            : base(source, beginInit, excludeExpressions) { }
          #endregion


          // Explicit interface implementation.
          ItemT IFehlerhandlerStoerbehandlung01T.this[int i] { get { return (ItemT)Members[i]; } }
          /// <summary>
          /// The count comes from the base array, so it tracks the members actually held rather
          /// than a fixed size. The interface indexer casts every member to ItemT, so only ItemT
          /// instances may be added to this array. Any other type makes that cast throw.
          /// </summary>
          int IFehlerhandlerStoerbehandlung01T.GetCount() { return this.Count; }
          /// <summary>
          /// Returns this same instance, not a copy, so changes made through the interface affect
          /// this array directly.
          /// </summary>
          FehlerhandlerStoerbehandlung01T IFehlerhandlerStoerbehandlung01T.GetVar() { return this; }
          
          
          /// <summary>
          /// Member structure for a four byte unsigned number.
          /// </summary>
          public class ItemT : UIntVar
          {
            #region Default constructor
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name=name">Default name of the member.</param>
            /// <param name=varFactory">Variant factory.</param>
            public ItemT(string name, VariantFactory varFactory) :
              base(name)
            {
              // Each element sets its own save flag, so it is saved even when it is built on its
              // own through this constructor rather than by an owning array.
              DefaultSaveData = true;
            }
            #endregion

            #region Copy constructor
            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name=source">Source object.</param>
            public ItemT(ItemT source) :
              base(source)
            { }
            #endregion

            #region Copy constructor for expressions
            /// <summary>
            /// Copy constructor. This constructor has to be defined if the structure members can be bound
            /// to expressions or constants. If it is set the structure is complete, otherwise it is ignored.
            /// The arguments beginInit and excludeExpressions have to be evaluated by the constructor.
            /// </summary>
            /// <param name=source">Source object.</param>
            /// <param name=beginInit">True, if this is a new created object, otherwise false.</param>
            /// <param name=excludeExpressions">True, if expressions should be excluded from the copy
            /// operation.</param>
            protected ItemT(ItemT source, bool beginInit, bool excludeExpressions) :
              base(source, beginInit, excludeExpressions)
            { }
            #endregion
          }
        }
        #endregion

        #region RegelungSpannungStrangSollT class
        /// <summary>
        /// Holds three signed four-byte voltage setpoints. Unlike the fault-handling array above,
        /// this class is not partial, so its default constructor is defined here and fixes the
        /// member count.
        /// </summary>
        public class RegelungSpannungStrangSollT : GenBaseArrayVar, IRegelungSpannungStrangSollT
        {
          #region Default constructor
          /// <summary>
          /// Default constructor.
          /// </summary>
          /// <param name=name">Default name of the member.</param>
          /// <param name=varFactory">Variant factory.</param>
          public RegelungSpannungStrangSollT(string name, VariantFactory varFactory) :
            base(name, new ItemT("Item", varFactory))
          {
            // Marks the array itself for saving. Each ItemT sets the same flag in its own
            // constructor, so both the container and its elements default to being saved.
            DefaultSaveData = true;
            // The template passed to the base constructor as "Item" is not one of the array's
            // members. BeginInit is called on it here, before any real item is added, so only the
            // template is put into initialisation state.
            TemplateMember.BeginInit();
            // The items are added in index order, so "Item0" is at index 0, "Item1" at index 1 and
            // "Item2" at index 2. The interface indexer relies on this order, and reordering these
            // calls changes which setpoint a given index returns.
            Add(new ItemT("Item0", varFactory));
            // Every item is built from the same varFactory as the template, so the elements and
            // the template share one factory.
            Add(new ItemT("Item1", varFactory));
            // After construction this array always holds exactly three items, so GetCount returns
            // 3 and the only valid indexes are 0 to 2.
            Add(new ItemT("Item2", varFactory));
          }
          #endregion

          #region Copy constructor
          /// <summary>
          /// Copy constructor.
          /// </summary>
          /// <param name=source">Source object.</param>
          public RegelungSpannungStrangSollT(RegelungSpannungStrangSollT source) :
            base(source)
          { }
          #endregion

          #region protected RegelungSpannungStrangSollT(RegelungSpannungStrangSollT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
          /// <summary>
          /// This constructor is used to construct the complete object tree underneath this array.
          /// Mainly used to create copies.
          /// </summary>
          /// <param name="source">Source object.</param>
          /// <param name="beginInit">True, if this is a new created object, otherwise false.</param>
          /// <param name="excludeExpressions">True, if the object tree should be build without expressions.
          /// </param>
          protected RegelungSpannungStrangSollT(RegelungSpannungStrangSollT source, bool beginInit,
            bool excludeExpressions)
            : base(source, beginInit, excludeExpressions) { }
          #endregion


          // Explicit interface implementation.
          ItemT IRegelungSpannungStrangSollT.this[int i] { get { return (ItemT)Members[i]; } }
          /// <summary>
          /// The count reflects the current member list, which is three after the default
          /// constructor. An index outside 0 to Count - 1 reaches Members directly and is not
          /// checked here.
          /// </summary>
          int IRegelungSpannungStrangSollT.GetCount() { return this.Count; }
          /// <summary>
          /// Returns this same instance, so callers holding the interface edit the live setpoint
          /// array and not a copy.
          /// </summary>
          RegelungSpannungStrangSollT IRegelungSpannungStrangSollT.GetVar() { return this; }
          
          
          /// <summary>
          /// Member structure for a four byte signed number.
          /// </summary>
          public class ItemT : IntVar
          {
            #region Default constructor
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name=name">Default name of the member.</param>
            /// <param name=varFactory">Variant factory.</param>
            public ItemT(string name, VariantFactory varFactory) :
              base(name)
            {
              // Each signed setpoint element sets its own save flag, independent of the flag set
              // by the array that owns it. The varFactory argument is accepted but not passed to
              // the base.
              DefaultSaveData = true;
            }
            #endregion

            #region Copy constructor
            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name=source">Source object.</param>
            public ItemT(ItemT source) :
              base(source)
            { }
            #endregion

            #region Copy constructor for expressions
            /// <summary>
            /// Copy constructor. This constructor has to be defined if the structure members can be bound
            /// to expressions or constants. If it is set the structure is complete, otherwise it is ignored.
            /// The arguments beginInit and excludeExpressions have to be evaluated by the constructor.
            /// </summary>
            /// <param name=source">Source object.</param>
            /// <param name=beginInit">True, if this is a new created object, otherwise false.</param>
            /// <param name=excludeExpressions">True, if expressions should be excluded from the copy
            /// operation.</param>
            protected ItemT(ItemT source, bool beginInit, bool excludeExpressions) :
              base(source, beginInit, excludeExpressions)
            { }
            #endregion
          }
        }
        #endregion

        #region FehlerhandlerI2tMotFuellstandT class
        /// <summary>
        /// Holds two unsigned four-byte motor I²t fill levels. Its nested ItemT shadows the ItemT
        /// of the other arrays, so each interface indexer casts to its own nested type.
        /// </summary>
        public class FehlerhandlerI2tMotFuellstandT : GenBaseArrayVar, IFehlerhandlerI2tMotFuellstandT
        {
          #region Default constructor
          /// <summary>
          /// Default constructor.
          /// </summary>
          /// <param name=name">Default name of the member.</param>
          /// <param name=varFactory">Variant factory.</param>
          public FehlerhandlerI2tMotFuellstandT(string name, VariantFactory varFactory) :
            base(name, new ItemT("Item", varFactory))
          {
            // Marks the fill-level array for saving. Its items set the flag again at element level
            // in their own constructors.
            DefaultSaveData = true;
            // The template follows the same order as in the setpoint array: BeginInit is called on
            // the "Item" template before the items at indexes 0 and 1 are added.
            TemplateMember.BeginInit();
            // Both fill-level items and the template are built from the same varFactory that was
            // passed to this constructor.
            Add(new ItemT("Item0", varFactory));
            // This array always holds exactly two fill levels after construction, so GetCount
            // returns 2 and the only valid indexes are 0 and 1.
            Add(new ItemT("Item1", varFactory));
          }
          #endregion

          #region Copy constructor
          /// <summary>
          /// Copy constructor.
          /// </summary>
          /// <param name=source">Source object.</param>
          public FehlerhandlerI2tMotFuellstandT(FehlerhandlerI2tMotFuellstandT source) :
            base(source)
          { }
          #endregion

          #region protected FehlerhandlerI2tMotFuellstandT(FehlerhandlerI2tMotFuellstandT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) { }
          /// <summary>
          /// This constructor is used to construct the complete object tree underneath this array.
          /// Mainly used to create copies.
          /// </summary>
          /// <param name="source">Source object.</param>
          /// <param name="beginInit">True, if this is a new created object, otherwise false.</param>
          /// <param name="excludeExpressions">True, if the object tree should be build without expressions.
          /// </param>
          protected FehlerhandlerI2tMotFuellstandT(FehlerhandlerI2tMotFuellstandT source, bool beginInit,
            bool excludeExpressions)
            : base(source, beginInit, excludeExpressions) { }
          #endregion


          // Explicit interface implementation.
          ItemT IFehlerhandlerI2tMotFuellstandT.this[int i] { get { return (ItemT)Members[i]; } }
          /// <summary>
          /// The count reflects the current member list, which is two after the default
          /// constructor. As with the other arrays, the indexer's cast to ItemT requires that every
          /// member is this nested unsigned ItemT.
          /// </summary>
          int IFehlerhandlerI2tMotFuellstandT.GetCount() { return this.Count; }
          /// <summary>
          /// Returns this same instance, so edits through the interface go straight into this
          /// fill-level array.
          /// </summary>
          FehlerhandlerI2tMotFuellstandT IFehlerhandlerI2tMotFuellstandT.GetVar() { return this; }
          
          
          /// <summary>
          /// Member structure for a four byte unsigned number.
          /// </summary>
          public class ItemT : UIntVar
          {
            #region Default constructor
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name=name">Default name of the member.</param>
            /// <param name=varFactory">Variant factory.</param>
            public ItemT(string name, VariantFactory varFactory) :
              base(name)
            {
              // The element sets its own save flag. The varFactory argument is accepted for a
              // uniform constructor signature but not used here.
              DefaultSaveData = true;
            }
            #endregion

            #region Copy constructor
            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name=source">Source object.</param>
            public ItemT(ItemT source) :
              base(source)
            { }
            #endregion

            #region Copy constructor for expressions
            /// <summary>
            /// Copy constructor. This constructor has to be defined if the structure members can be bound
            /// to expressions or constants. If it is set the structure is complete, otherwise it is ignored.
            /// The arguments beginInit and excludeExpressions have to be evaluated by the constructor.
            /// </summary>
            /// <param name=source">Source object.</param>
            /// <param name=beginInit">True, if this is a new created object, otherwise false.</param>
            /// <param name=excludeExpressions">True, if expressions should be excluded from the copy
            /// operation.</param>
            protected ItemT(ItemT source, bool beginInit, bool excludeExpressions) :
              base(source, beginInit, excludeExpressions)
            { }
            #endregion
          }
        }
        #endregion

      }
      #endregion
    }
    #endregion
  }
}
#endregion
