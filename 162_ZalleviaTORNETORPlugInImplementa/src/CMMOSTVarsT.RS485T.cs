/*
 * Declares only IProfibusT inside FieldbusT: a read-only view whose Baudrate and Address are plain
 * IntVar values and whose GetVar returns the concrete ProfibusT.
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
                          public  partial class FieldbusT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT
                          {
                             /// <summary>
                             /// Unlike ICanOpenT, whose Baudrate is a typed CanOpenBaudratesT, this
                             /// interface exposes Baudrate and Address as plain IntVar, so the
                             /// types shown here carry no value range of their own.
                             /// </summary>
                             public interface IProfibusT
                             {
                                 IntVar Baudrate { get; }

                                 IntVar Address { get; }

                                 ProfibusT GetVar();
                             } /* IProfibusT */
                          }  /* FieldbusT */
                       }  /* ControllerT */
                   }  /* DataT */
               }  /* CmmoBaseT */
        }
   }
