namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
   using Zallevia.EditorSDK.Data;

   public partial class CMMOSTVarsT 
   {
      public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
      {
         /// <summary>
         /// CmmoBaseInterfaceT class implementing IInterfaceT.
         /// </summary>
         public class InterfaceT : GenBaseComplexVar, IInterfaceT
         {
            #region Fields

            /// <summary>
            /// Network identifier of the Zallevia-CMMOST device. TCP/IP address is 192.168.178.1.
            /// </summary>
            private LongVar iP;

            /// <summary>
            /// Port of the device.
            /// </summary>
            private IntVar port;

            #endregion
            #region Constructors and Destructors

            /// <summary>
            /// Default Constructor
            /// </summary>
            /// <param name="name"></param>
            /// <param name="varFactory"></param>
            public InterfaceT(string name, VariantFactory varFactory) : base(name)
            {
               
               // Marks the group so its data is written when the settings are saved.
               this.DefaultSaveData = true;

               // Member names are the lookup keys used by SetFields in the copy constructors, so
               // renaming one here breaks copies.
               this.Add(this.iP = new LongVar("IP"));
               this.Add(this.port = new IntVar("Port"));

               // Port
               this.port.DefaultSaveData = true;
               // Default port applied when the variable is first created; copies take the value
               // from their source instead.
               this.port.SetValue("7508");

               // IP Address
               this.iP.DefaultSaveData = true;
               // The address is saved in every case, not only when it differs from its default.
               this.iP.SaveMode = Variable.SaveModes.Always;
               // The address is held as one integer written in hexadecimal, with one byte per
               // address part, most significant part first.
               this.iP.SetValue("0xC0A8B201");

               // Freezes the member set after the children are added, so the structure cannot be
               // extended later.
               this.Fixed = true;
            }

            /// <summary>
            /// Copy constructor; the base copies the members, and SetFields then rebinds the
            /// private fields to those copies.
            /// </summary>
            public InterfaceT(CmmoBaseT.InterfaceT source)
               : base(source)
            {
               // Without this the fields would stay null, because the base copies members but not
               // these field references.
               this.SetFields();
            }

            /// <summary>
            /// Copy constructor used by the framework with init and expression options; fields are
            /// rebound the same way.
            /// </summary>
            protected InterfaceT(CmmoBaseT.InterfaceT source, bool beginInit, bool excludeExpressions)
               : base(source, beginInit, excludeExpressions)
            {
               this.SetFields();
            }

            #endregion

            #region Methods

            /// <summary>
            /// Adds no behaviour of its own; initialisation is left to the base class.
            /// </summary>
            protected override void DoInit(CalculatorFactory calcFactory)
            {
               base.DoInit(calcFactory);
            }
            
            /// <summary>
            /// Sets the fields.
            /// </summary>
            private void SetFields()
            {
               // The casts throw if a member with this name is missing or of another type, so the
               // names must match the constructor.
               this.iP = (LongVar)this.Members["IP"];
               this.port = (IntVar)this.Members["Port"];
            }

            #endregion

            #region Properties

            /// <summary>
            /// Gets the ip.
            /// </summary>
            /// <value>
            /// The ip.
            /// </value>
            LongVar IInterfaceT.IP
            {
               get
               {
                  return this.iP;
               }
            }

            /// <summary>
            /// Gets the port.
            /// </summary>
            /// <value>
            /// The port.
            /// </value>
            IntVar IInterfaceT.Port
            {
               get
               {
                  return this.port;
               }
            }

            #endregion

            #region Methods

            /// <summary>
            /// Returns this object, since the class is both the variable and its typed view.
            /// </summary>
            CmmoBaseT.InterfaceT IInterfaceT.GetVar()
            {
               return this;
            }

            #endregion
         } // end class InterfaceT
      } // end partial class CmmoBaseT
   } // end partial class CMMOSTVarsT
} // end namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
