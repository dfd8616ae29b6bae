namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
   using Zallevia.EditorSDK.Data;

   public partial class CMMOSTVarsT 
   {
      public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
      {
         /// <summary>
         /// Typed view of the network interface settings: address and port.
         /// </summary>
         public interface IInterfaceT
         {
            #region Properties

            /// <summary>
            /// Gets the ip.
            /// </summary>
            LongVar IP { get; }

            /// <summary>
            /// Gets the port.
            /// </summary>
            IntVar Port { get; }

            #endregion

            #region Methods

            /// <summary>
            /// Returns the underlying interface variable, which is the implementing object itself.
            /// </summary>
            CmmoBaseT.InterfaceT GetVar();

            #endregion
         }
      }
   } // end partial class CMMOSTVarsT
} // end namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
