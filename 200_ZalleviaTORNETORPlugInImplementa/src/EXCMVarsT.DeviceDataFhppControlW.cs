/*
 * Defines a four-element array of unsigned integer variables inside the device data of the CMMO
 * base, built on the editor SDK's array variable type. The constructor hands the base an "Item"
 * instance, then appends Item0 to Item3. The explicit interface members give callers those
 * elements typed as ItemT, their count and the array itself.
 */
using Zallevia.EditorSDK.Data;
namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
	public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, Zallevia.TORNETOR.PlugInImplementation.Excm.IEXCMVarsT
	{
		public partial class CmmoBaseT : EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.ICmmoBaseT
		{
			public partial class DeviceDataT : EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.IDeviceDataT
			{
				public class FhppControlWT : EditorSDK.Data.GenBaseArrayVar, Zallevia.TORNETOR.PlugInImplementation.Excm.EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppControlWT
				{
					/// <summary>
					/// The "Item" instance goes to the base constructor, apart from the four
					/// elements added after it.
					/// </summary>
					public FhppControlWT(string name, EditorSDK.Data.VariantFactory varFactory) : base(name, new ItemT("Item", varFactory))
					{
						DefaultSaveData = true;
						TemplateMember.BeginInit();
						Add(new ItemT("Item0", varFactory));
						Add(new ItemT("Item1", varFactory));
						Add(new ItemT("Item2", varFactory));
						Add(new ItemT("Item3", varFactory));
					}
					public FhppControlWT(FhppControlWT source) : base(source)
					{
					}
					/// <summary>
					/// Forwards the copy options to the base unchanged, since this class holds no
					/// fields of its own.
					/// </summary>
					protected FhppControlWT(FhppControlWT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
					{
					}
					EXCMVarsT.CmmoBaseT.DeviceDataT.FhppControlWT.ItemT EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppControlWT.this[int i]
					{
						get
						{
							// The cast holds because every element added in the constructor is an
							// ItemT.
							return (ItemT)Members[i];
						}
					}
					int EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppControlWT.GetCount()
					{
						return Count;
					}
					EXCMVarsT.CmmoBaseT.DeviceDataT.FhppControlWT EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppControlWT.GetVar()
					{
						return this;
					}
					/// <summary>
					/// Each element is an unsigned integer variable that is saved by default, like
					/// the array itself.
					/// </summary>
					public class ItemT : EditorSDK.Data.UIntVar
					{
						public ItemT(string name, EditorSDK.Data.VariantFactory varFactory) : base(name)
						{
							DefaultSaveData = true;
						}
						public ItemT(ItemT source) : base(source)
						{
						}
						protected ItemT(ItemT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
						{
						}
					}
				}
			}
		}
	}
}
