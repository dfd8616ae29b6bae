/*
 * Builds fixed-size array variables inside the nested DeviceDataT tree of EXCMVarsT. There are
 * eight array types, each derived from GenBaseArrayVar, and each has its own nested ItemT that
 * wraps either IntVar or UIntVar. The name constructor of each array gives the base a template
 * item called "Item", calls BeginInit on TemplateMember, and then adds a fixed number of items
 * named Item0, Item1 and so on, so the element count is set at construction. Callers reach the
 * elements only through explicit DeviceDataT interface members, which cast Members entries to that
 * array's ItemT, report Count and return the array itself.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
	/// <summary>
	/// Implementation of IEXCMVars interface
	/// </summary>
	public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, IEXCMVarsT
	{
		#region Variables and child variables
		
		#region Cmmobase - Child Variable
		public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, ICmmoBaseT
		{
			#region DeviceData - Child Variable
			public partial class DeviceDataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, CmmoBaseT.IDeviceDataT
			{
				#region SystemStromSoll - Child Variable
				/// <summary>
				/// Array of two signed integer items, Item0 and Item1, each held as this class's
				/// own ItemT.
				/// </summary>
				public class SystemStromSollT : Zallevia.EditorSDK.Data.GenBaseArrayVar, DeviceDataT.ISystemStromSollT
				{
					/// <summary>
					/// The template is built before the base constructor runs, so TemplateMember
					/// can be used in the body. The fixed items are then appended in index order,
					/// which makes "Item0" index 0 and "Item1" index 1.
					/// </summary>
					public SystemStromSollT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
						: base(name, new ItemT("Item", varFactory))
					{
						// Set on the array itself. Each ItemT sets the same flag on its own
						// instance.
						DefaultSaveData = true;
						
						// Runs after the base constructor has stored the template and before any
						// Add call, so the template is in this state before the items exist.
						TemplateMember.BeginInit();
						Add(new ItemT("Item0", varFactory));
						Add(new ItemT("Item1", varFactory));
					}
					
					/// <summary>
					/// Copy constructor that passes the whole copy to the base. It adds no items of
					/// its own, so the copy's elements come from the base copy of source.
					/// </summary>
					public SystemStromSollT(SystemStromSollT source)
						: base(source)
					{
					}
					
					/// <summary>
					/// Protected copy variant that forwards the beginInit and excludeExpressions
					/// flags unchanged. The public copy constructor does not pass these flags.
					/// </summary>
					protected SystemStromSollT(SystemStromSollT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
					}
					
					/// <summary>
					/// Explicit interface indexer, so it is reached only through
					/// DeviceDataT.ISystemStromSollT. The cast assumes each entry in Members is
					/// this class's ItemT, as the constructor adds. Any other type would make the
					/// cast throw InvalidCastException.
					/// </summary>
					ItemT DeviceDataT.ISystemStromSollT.this[int i]
					{
						get
						{
							return (ItemT)Members[i];
						}
					}
					
					/// <summary>
					/// Returns the base Count. After the name constructor this is 2.
					/// </summary>
					int DeviceDataT.ISystemStromSollT.GetCount()
					{
						return Count;
					}
					
					/// <summary>
					/// Returns the array itself as its concrete type, so interface callers can use
					/// the full GenBaseArrayVar members.
					/// </summary>
					SystemStromSollT DeviceDataT.ISystemStromSollT.GetVar()
					{
						return this;
					}
					
					#region Item - Child Variable
					/// <summary>
					/// Element type scoped to SystemStromSollT. Each array nests its own ItemT, so
					/// the indexer's cast targets this class and not the same-named classes in the
					/// other arrays.
					/// </summary>
					public class ItemT : Zallevia.EditorSDK.Data.IntVar
					{
						/// <summary>
						/// Passes only the name to IntVar. The item marks itself for default
						/// saving.
						/// </summary>
						public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
							: base(name)
						{
							DefaultSaveData = true;
							
						}
						
						/// <summary>
						/// Copy constructor that relies on IntVar to copy the value and settings.
						/// </summary>
						public ItemT(ItemT source)
							: base(source)
						{
						}
						
						/// <summary>
						/// Protected copy that forwards both flags to IntVar unchanged.
						/// </summary>
						protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
						}
					}
					#endregion
				}
				#endregion
				
				#region SystemStromIstStrang - Child Variable
				/// <summary>
				/// Array of four signed integer items, Item0 to Item3, so the interface indexer
				/// accepts 0 to 3.
				/// </summary>
				public class SystemStromIstStrangT : Zallevia.EditorSDK.Data.GenBaseArrayVar, DeviceDataT.ISystemStromIstStrangT
				{
					/// <summary>
					/// Adds the four items in index order after the template is set, so GetCount
					/// reports 4.
					/// </summary>
					public SystemStromIstStrangT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
						: base(name, new ItemT("Item", varFactory))
					{
						DefaultSaveData = true;
						
						// As in the other arrays, BeginInit on the template comes before the items
						// are added.
						TemplateMember.BeginInit();
						Add(new ItemT("Item0", varFactory));
						Add(new ItemT("Item1", varFactory));
						Add(new ItemT("Item2", varFactory));
						Add(new ItemT("Item3", varFactory));
					}
					
					public SystemStromIstStrangT(SystemStromIstStrangT source)
						: base(source)
					{
					}
					
					protected SystemStromIstStrangT(SystemStromIstStrangT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
					}
					
					/// <summary>
					/// The cast to this array's ItemT holds for the four items the constructor
					/// adds.
					/// </summary>
					ItemT DeviceDataT.ISystemStromIstStrangT.this[int i]
					{
						get
						{
							return (ItemT)Members[i];
						}
					}
					
					int DeviceDataT.ISystemStromIstStrangT.GetCount()
					{
						// 4 after the name constructor.
						return Count;
					}
					
					SystemStromIstStrangT DeviceDataT.ISystemStromIstStrangT.GetVar()
					{
						return this;
					}
					
					#region Item - Child Variable
					/// <summary>
					/// Signed element type local to SystemStromIstStrangT.
					/// </summary>
					public class ItemT : Zallevia.EditorSDK.Data.IntVar
					{
						public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
							: base(name)
						{
							DefaultSaveData = true;
							
						}
						
						public ItemT(ItemT source)
							: base(source)
						{
						}
						
						protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
						}
					}
					#endregion
				}
				#endregion
				
				#region SystemStromIst - Child Variable
				/// <summary>
				/// Array of two signed integer items, Item0 and Item1. It is built the same way as
				/// SystemStromSollT but with its own ItemT class.
				/// </summary>
				public class SystemStromIstT : Zallevia.EditorSDK.Data.GenBaseArrayVar, DeviceDataT.ISystemStromIstT
				{
					/// <summary>
					/// After the template, adds two items, so GetCount returns 2.
					/// </summary>
					public SystemStromIstT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
						: base(name, new ItemT("Item", varFactory))
					{
						DefaultSaveData = true;
						
						TemplateMember.BeginInit();
						Add(new ItemT("Item0", varFactory));
						Add(new ItemT("Item1", varFactory));
					}
					
					public SystemStromIstT(SystemStromIstT source)
						: base(source)
					{
					}
					
					protected SystemStromIstT(SystemStromIstT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
					}
					
					/// <summary>
					/// Casts to SystemStromIstT.ItemT, the nested class below.
					/// </summary>
					ItemT DeviceDataT.ISystemStromIstT.this[int i]
					{
						get
						{
							return (ItemT)Members[i];
						}
					}
					
					int DeviceDataT.ISystemStromIstT.GetCount()
					{
						return Count;
					}
					
					/// <summary>
					/// Returns this, typed as SystemStromIstT.
					/// </summary>
					SystemStromIstT DeviceDataT.ISystemStromIstT.GetVar()
					{
						return this;
					}
					
					#region Item - Child Variable
					/// <summary>
					/// Signed element type local to SystemStromIstT.
					/// </summary>
					public class ItemT : Zallevia.EditorSDK.Data.IntVar
					{
						public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
							: base(name)
						{
							DefaultSaveData = true;
							
						}
						
						public ItemT(ItemT source)
							: base(source)
						{
						}
						
						protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
						}
					}
					#endregion
				}
				#endregion
				
				#region IdentifikationAchslaenge - Child Variable
				/// <summary>
				/// Array of two unsigned items. Its ItemT derives from UIntVar, not IntVar.
				/// </summary>
				public class IdentifikationAchslaengeT : Zallevia.EditorSDK.Data.GenBaseArrayVar, DeviceDataT.IIdentifikationAchslaengeT
				{
					/// <summary>
					/// Template first, then Item0 and Item1 in index order, so the count is 2.
					/// </summary>
					public IdentifikationAchslaengeT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
						: base(name, new ItemT("Item", varFactory))
					{
						DefaultSaveData = true;
						
						TemplateMember.BeginInit();
						Add(new ItemT("Item0", varFactory));
						Add(new ItemT("Item1", varFactory));
					}
					
					public IdentifikationAchslaengeT(IdentifikationAchslaengeT source)
						: base(source)
					{
					}
					
					protected IdentifikationAchslaengeT(IdentifikationAchslaengeT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
					}
					
					/// <summary>
					/// The cast targets the UIntVar-based ItemT nested in this class.
					/// </summary>
					ItemT DeviceDataT.IIdentifikationAchslaengeT.this[int i]
					{
						get
						{
							return (ItemT)Members[i];
						}
					}
					
					int DeviceDataT.IIdentifikationAchslaengeT.GetCount()
					{
						return Count;
					}
					
					IdentifikationAchslaengeT DeviceDataT.IIdentifikationAchslaengeT.GetVar()
					{
						return this;
					}
					
					#region Item - Child Variable
					/// <summary>
					/// Unsigned element, so values follow UIntVar rather than IntVar.
					/// </summary>
					public class ItemT : Zallevia.EditorSDK.Data.UIntVar
					{
						public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
							: base(name)
						{
							DefaultSaveData = true;
							
						}
						
						public ItemT(ItemT source)
							: base(source)
						{
						}
						
						protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
						}
					}
					#endregion
				}
				#endregion
				
				#region SystemSpeicherZugriffData - Child Variable
				/// <summary>
				/// Array of four unsigned items, Item0 to Item3.
				/// </summary>
				public class SystemSpeicherZugriffDataT : Zallevia.EditorSDK.Data.GenBaseArrayVar, DeviceDataT.ISystemSpeicherZugriffDataT
				{
					/// <summary>
					/// Builds the template, then adds four UIntVar-based items, so GetCount gives 4
					/// and valid indexes run from 0 to 3.
					/// </summary>
					public SystemSpeicherZugriffDataT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
						: base(name, new ItemT("Item", varFactory))
					{
						DefaultSaveData = true;
						
						TemplateMember.BeginInit();
						Add(new ItemT("Item0", varFactory));
						Add(new ItemT("Item1", varFactory));
						Add(new ItemT("Item2", varFactory));
						Add(new ItemT("Item3", varFactory));
					}
					
					public SystemSpeicherZugriffDataT(SystemSpeicherZugriffDataT source)
						: base(source)
					{
					}
					
					protected SystemSpeicherZugriffDataT(SystemSpeicherZugriffDataT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
					}
					
					/// <summary>
					/// Casts each entry to the unsigned ItemT below.
					/// </summary>
					ItemT DeviceDataT.ISystemSpeicherZugriffDataT.this[int i]
					{
						get
						{
							return (ItemT)Members[i];
						}
					}
					
					int DeviceDataT.ISystemSpeicherZugriffDataT.GetCount()
					{
						return Count;
					}
					
					SystemSpeicherZugriffDataT DeviceDataT.ISystemSpeicherZugriffDataT.GetVar()
					{
						return this;
					}
					
					#region Item - Child Variable
					/// <summary>
					/// Unsigned element type local to SystemSpeicherZugriffDataT.
					/// </summary>
					public class ItemT : Zallevia.EditorSDK.Data.UIntVar
					{
						public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
							: base(name)
						{
							DefaultSaveData = true;
							
						}
						
						public ItemT(ItemT source)
							: base(source)
						{
						}
						
						protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
						}
					}
					#endregion
				}
				#endregion
				
				#region FehlerhandlerAktiveWarnungen - Child Variable
				/// <summary>
				/// Largest array here: thirty-two unsigned items named Item0 to Item31.
				/// </summary>
				public class FehlerhandlerAktiveWarnungenT : Zallevia.EditorSDK.Data.GenBaseArrayVar, DeviceDataT.IFehlerhandlerAktiveWarnungenT
				{
					/// <summary>
					/// The Add calls run in index order, so "ItemN" sits at index N. For example,
					/// "Item31" is index 31, the last one.
					/// </summary>
					public FehlerhandlerAktiveWarnungenT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
						: base(name, new ItemT("Item", varFactory))
					{
						DefaultSaveData = true;

						// Called on the template before any of the thirty-two Add calls.
						TemplateMember.BeginInit();
						Add(new ItemT("Item0", varFactory));
						Add(new ItemT("Item1", varFactory));
						Add(new ItemT("Item2", varFactory));
						Add(new ItemT("Item3", varFactory));
						Add(new ItemT("Item4", varFactory));
						Add(new ItemT("Item5", varFactory));
						Add(new ItemT("Item6", varFactory));
						Add(new ItemT("Item7", varFactory));
						Add(new ItemT("Item8", varFactory));
						Add(new ItemT("Item9", varFactory));
						Add(new ItemT("Item10", varFactory));
						Add(new ItemT("Item11", varFactory));
						Add(new ItemT("Item12", varFactory));
						Add(new ItemT("Item13", varFactory));
						Add(new ItemT("Item14", varFactory));
						Add(new ItemT("Item15", varFactory));
						Add(new ItemT("Item16", varFactory));
						Add(new ItemT("Item17", varFactory));
						Add(new ItemT("Item18", varFactory));
						Add(new ItemT("Item19", varFactory));
						Add(new ItemT("Item20", varFactory));
						Add(new ItemT("Item21", varFactory));
						Add(new ItemT("Item22", varFactory));
						Add(new ItemT("Item23", varFactory));
						Add(new ItemT("Item24", varFactory));
						Add(new ItemT("Item25", varFactory));
						Add(new ItemT("Item26", varFactory));
						Add(new ItemT("Item27", varFactory));
						Add(new ItemT("Item28", varFactory));
						Add(new ItemT("Item29", varFactory));
						Add(new ItemT("Item30", varFactory));
						Add(new ItemT("Item31", varFactory));
					}
					
					public FehlerhandlerAktiveWarnungenT(FehlerhandlerAktiveWarnungenT source)
						: base(source)
					{
					}
					
					protected FehlerhandlerAktiveWarnungenT(FehlerhandlerAktiveWarnungenT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
					}
					
					/// <summary>
					/// For indexes 0 to 31, the cast returns the matching UIntVar-based item.
					/// </summary>
					ItemT DeviceDataT.IFehlerhandlerAktiveWarnungenT.this[int i]
					{
						get
						{
							return (ItemT)Members[i];
						}
					}
					
					/// <summary>
					/// 32 after the name constructor.
					/// </summary>
					int DeviceDataT.IFehlerhandlerAktiveWarnungenT.GetCount()
					{
						return Count;
					}
					
					FehlerhandlerAktiveWarnungenT DeviceDataT.IFehlerhandlerAktiveWarnungenT.GetVar()
					{
						return this;
					}
					
					#region Item - Child Variable
					/// <summary>
					/// Unsigned element type local to FehlerhandlerAktiveWarnungenT.
					/// </summary>
					public class ItemT : Zallevia.EditorSDK.Data.UIntVar
					{
						public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
							: base(name)
						{
							DefaultSaveData = true;
							
						}
						
						public ItemT(ItemT source)
							: base(source)
						{
						}
						
						protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
						}
					}
					#endregion
				}
				#endregion
				
				#region FhppSWEndlagePosT - Child Variable
				/// <summary>
				/// Array of two signed integer items, built like FhppSWEndlageNegT but with its own
				/// ItemT.
				/// </summary>
				public class FhppSWEndlagePosT : Zallevia.EditorSDK.Data.GenBaseArrayVar, DeviceDataT.IFhppSWEndlagePosT
				{
					/// <summary>
					/// Template, then Item0 and Item1, so the count is 2.
					/// </summary>
					public FhppSWEndlagePosT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
						: base(name, new ItemT("Item", varFactory))
					{
						DefaultSaveData = true;

						TemplateMember.BeginInit();
                        Add(new ItemT("Item0", varFactory));
						Add(new ItemT("Item1", varFactory));
					}
					
					public FhppSWEndlagePosT(FhppSWEndlagePosT source)
						: base(source)
					{
					}
					
					protected FhppSWEndlagePosT(FhppSWEndlagePosT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
					}
					
					/// <summary>
					/// Casts to FhppSWEndlagePosT.ItemT.
					/// </summary>
					ItemT DeviceDataT.IFhppSWEndlagePosT.this[int i]
					{
						get
						{
							return (ItemT)Members[i];
						}
					}
					
					int DeviceDataT.IFhppSWEndlagePosT.GetCount()
					{
						return Count;
					}
					
					FhppSWEndlagePosT DeviceDataT.IFhppSWEndlagePosT.GetVar()
					{
						return this;
					}
					
					#region Item - Child Variable
					/// <summary>
					/// Signed element type local to FhppSWEndlagePosT.
					/// </summary>
					public class ItemT : Zallevia.EditorSDK.Data.IntVar
					{
						public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
							: base(name)
						{
							DefaultSaveData = true;
							
						}
						
						public ItemT(ItemT source)
							: base(source)
						{
						}
						
						protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
						}
					}
					#endregion
				}
				#endregion
				
				#region FhppSWEndlageNegT - Child Variable
				/// <summary>
				/// Array of two signed integer items, built like FhppSWEndlagePosT.
				/// </summary>
				public class FhppSWEndlageNegT : Zallevia.EditorSDK.Data.GenBaseArrayVar, DeviceDataT.IFhppSWEndlageNegT
				{
					/// <summary>
					/// Same sequence as the other arrays: the base receives the template, BeginInit
					/// is called on it, then two items are added.
					/// </summary>
					public FhppSWEndlageNegT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
						: base(name, new ItemT("Item", varFactory))
					{
						DefaultSaveData = true;

						TemplateMember.BeginInit();
						Add(new ItemT("Item0", varFactory));
						Add(new ItemT("Item1", varFactory));
					}
					
					public FhppSWEndlageNegT(FhppSWEndlageNegT source)
						: base(source)
					{
					}
					
					protected FhppSWEndlageNegT(FhppSWEndlageNegT source, bool beginInit, bool excludeExpressions)
						: base(source, beginInit, excludeExpressions)
					{
					}
					
					/// <summary>
					/// Casts to FhppSWEndlageNegT.ItemT, which differs from the same-named class in
					/// FhppSWEndlagePosT.
					/// </summary>
					ItemT DeviceDataT.IFhppSWEndlageNegT.this[int i]
					{
						get
						{
							return (ItemT)Members[i];
						}
					}
					
					int DeviceDataT.IFhppSWEndlageNegT.GetCount()
					{
						return Count;
					}
					
					/// <summary>
					/// Returns this, typed as FhppSWEndlageNegT.
					/// </summary>
					FhppSWEndlageNegT DeviceDataT.IFhppSWEndlageNegT.GetVar()
					{
						return this;
					}
					
					#region Item - Child Variable
					/// <summary>
					/// Signed element type local to FhppSWEndlageNegT, marked for default saving in
					/// its name constructor.
					/// </summary>
					public class ItemT : Zallevia.EditorSDK.Data.IntVar
					{
						public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
							: base(name)
						{
							DefaultSaveData = true;
							
						}
						
						public ItemT(ItemT source)
							: base(source)
						{
						}
						
						protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
							: base(source, beginInit, excludeExpressions)
						{
						}
					}
					#endregion
				}
				#endregion
			}
			#endregion
		}
		#endregion
		#endregion
	}
}
