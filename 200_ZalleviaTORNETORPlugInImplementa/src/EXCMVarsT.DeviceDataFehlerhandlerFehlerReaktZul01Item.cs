/*
 * Defines an array variable inside the device data whose elements are unsigned integer items. The
 * interface members read through the base array state: the indexer casts an entry of Members to
 * ItemT, GetCount returns Count, and GetVar returns the array itself. Each constructor only
 * forwards to its base class constructor.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Excm {
	using Zallevia.EditorSDK.Data;
	using Zallevia.EditorSDK;
	using System.Windows.Forms;
	using Zallevia.TORNETOR.PlugInBase.Drives;
	using Zallevia.TORNETOR.Interfaces.PlugInInterface;

	public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, Zallevia.TORNETOR.PlugInImplementation.Excm.IEXCMVarsT {

		#region VarBaseTypes

		#region CmmoBaseT
		public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT {

			#region DeviceDataT
			public partial class DeviceDataT : GenBaseComplexVar, IDeviceDataT {

				#region FehlerhandlerFehlerReaktZul01T
				public partial class FehlerhandlerFehlerReaktZul01T : GenBaseArrayVar, IFehlerhandlerFehlerReaktZul01T {
					public FehlerhandlerFehlerReaktZul01T(FehlerhandlerFehlerReaktZul01T source) :
						base(source)
					{ }
					/// <summary>
					/// Passes the beginInit and excludeExpressions flags unchanged to the base copy
					/// constructor.
					/// </summary>
					protected FehlerhandlerFehlerReaktZul01T (FehlerhandlerFehlerReaktZul01T source, bool beginInit, bool excludeExpressions) :
						base(source, beginInit, excludeExpressions)
					{ }


					#region IFehlerhandlerFehlerReaktZul01T Members
					/// <summary>
					/// The explicit cast throws InvalidCastException if the entry at index i is not
					/// an ItemT.
					/// </summary>
					FehlerhandlerFehlerReaktZul01T.ItemT IFehlerhandlerFehlerReaktZul01T.this[int i] { get { return (FehlerhandlerFehlerReaktZul01T.ItemT)Members[i]; } }
					int IFehlerhandlerFehlerReaktZul01T.GetCount() { return Count; }
					FehlerhandlerFehlerReaktZul01T IFehlerhandlerFehlerReaktZul01T.GetVar() { return this; }
					#endregion //IFehlerhandlerFehlerReaktZul01T Members

					#region ItemT
					/// <summary>
					/// One element of the array, built on UIntVar.
					/// </summary>
					public class ItemT : UIntVar {
						/// <summary>
						/// Sets DefaultSaveData to true for each item built by name; the copy
						/// constructors do not set it.
						/// </summary>
						public ItemT(string name, VariantFactory varFactory): base(name)
							
						{
							DefaultSaveData = true;
						}
						public ItemT(ItemT source)
							: base(source)
						{ }
						protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions) 
						{ }
					}
					#endregion //ItemT
				}
				#endregion //FehlerhandlerFehlerReaktZul01T
			}
			#endregion //DeviceDataT
		}
		#endregion //CmmoBaseT
		#endregion //VarBaseTypes
	}

}
