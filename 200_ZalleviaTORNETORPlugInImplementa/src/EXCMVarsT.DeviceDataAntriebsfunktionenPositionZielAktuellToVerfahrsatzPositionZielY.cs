/*
 * Defines six fixed-length array variables nested in DeviceDataT, all built the same way. The
 * name-based constructor gives the base array a template item called "Item", sets DefaultSaveData,
 * calls BeginInit on TemplateMember and then adds a fixed run of items named Item0 upward. Two
 * arrays hold 32 items, one holds 4 and three hold 2; the 4-item array uses UIntVar items and the
 * other five use IntVar items. Each array also has a plain copy constructor and a protected copy
 * constructor that take a source array and pass everything to the base. Callers reach the items
 * through the matching interface: its indexer casts a base member to the nested ItemT, GetCount
 * returns the base Count and GetVar returns the concrete array.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Excm {
    
    
    /// <summary>
    /// <c>EXCM.var</c> main variable type - child of <c>DrivesVarsT</c> class, a list of variables corresponding to TORNETOR parameterset.
    /// </summary>
	public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, Zallevia.TORNETOR.PlugInImplementation.Excm.IEXCMVarsT {
		/// <summary>
		/// Definition of Variable class <c>CmmoBaseT</c>.
		/// </summary>
		public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.ICmmoBaseT {
			/// <summary>
			/// Definition of Variable class <c>DeviceDataT</c>.
			/// </summary>
			public partial class DeviceDataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.IDeviceDataT {
				/// <summary>
				/// Definition of Variable class <c>AntriebsfunktionenPositionZielAktuellT</c>.
				/// </summary>
				public class AntriebsfunktionenPositionZielAktuellT : Zallevia.EditorSDK.Data.GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DeviceDataT.IAntriebsfunktionenPositionZielAktuellT {
					/// <summary>
					/// Builds the two-item array. The ItemT passed to the base is a separate
					/// template named "Item" and is not one of the Add calls below, so the added
					/// items are only Item0 and Item1.
					/// </summary>
					public AntriebsfunktionenPositionZielAktuellT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
							base(name, new EXCMVarsT.CmmoBaseT.DeviceDataT.AntriebsfunktionenPositionZielAktuellT.ItemT("Item", varFactory)) {
						// Marks the array itself for default saving; each ItemT constructor does
						// the same for its own item.
						this.DefaultSaveData = true;
						// Runs after the base has received the template and before any item is
						// added, so TemplateMember is already set when BeginInit is called; keep
						// this order when adding steps.
						TemplateMember.BeginInit();
						// Items are added in index order, so the suffix in each name matches the
						// position of its Add call: "Item0" first, then "Item1".
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.AntriebsfunktionenPositionZielAktuellT.ItemT("Item0", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.AntriebsfunktionenPositionZielAktuellT.ItemT("Item1", varFactory));
					}
			#region Replication
					/// <summary>
					/// Copy constructor; it passes the source straight to the base and adds no
					/// items itself, so it does not repeat the Add calls of the name-based
					/// constructor.
					/// </summary>
					public AntriebsfunktionenPositionZielAktuellT(EXCMVarsT.CmmoBaseT.DeviceDataT.AntriebsfunktionenPositionZielAktuellT source) : 
							base(source) {
					}
					
					/// <summary>
					/// Protected copy variant for the base's replication path; beginInit and
					/// excludeExpressions are passed on unchanged, and their effect is decided by
					/// the base.
					/// </summary>
					protected AntriebsfunktionenPositionZielAktuellT(EXCMVarsT.CmmoBaseT.DeviceDataT.AntriebsfunktionenPositionZielAktuellT source, bool beginInit, bool excludeExpressions) : 
							base(source, beginInit, excludeExpressions) {
					}
			#endregion
					/// <summary>
					/// Explicit interface implementation, so this indexer is only reachable through
					/// a reference typed as the interface and not through the class itself.
					/// </summary>
					EXCMVarsT.CmmoBaseT.DeviceDataT.AntriebsfunktionenPositionZielAktuellT.ItemT EXCMVarsT.CmmoBaseT.DeviceDataT.IAntriebsfunktionenPositionZielAktuellT.this[int i] {
						get {
							// There is no bounds check here, so index handling is left to
							// base.Members. The explicit cast throws InvalidCastException if the
							// member at i is not this array's own ItemT, including an ItemT nested
							// in one of the other array classes.
							return ((EXCMVarsT.CmmoBaseT.DeviceDataT.AntriebsfunktionenPositionZielAktuellT.ItemT)(base.Members[i]));
						}
					}
					
					/// <summary>
					/// Returns the base Count as it is at call time, not a fixed constant; right
					/// after the name-based constructor, which makes two Add calls, that is the
					/// state being counted.
					/// </summary>
					int EXCMVarsT.CmmoBaseT.DeviceDataT.IAntriebsfunktionenPositionZielAktuellT.GetCount() {
						return this.Count;
					}
					
					/// <summary>
					/// Returns the array under its concrete type, so a caller that holds only the
					/// interface can reach the class's public members and the base's members.
					/// </summary>
					EXCMVarsT.CmmoBaseT.DeviceDataT.AntriebsfunktionenPositionZielAktuellT EXCMVarsT.CmmoBaseT.DeviceDataT.IAntriebsfunktionenPositionZielAktuellT.GetVar() {
						return this;
					}
			#region Item
					/// <summary>
					/// Item type for this array, an IntVar; each array class declares its own
					/// nested ItemT, and the types are distinct even though they share a name.
					/// </summary>
					public class ItemT : Zallevia.EditorSDK.Data.IntVar {
						public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
								base(name) {
							// The ItemT constructor takes varFactory but passes only the name to
							// the base; the only other thing it sets is the save flag.
							this.DefaultSaveData = true;
						}
			#region Replication
						/// <summary>
						/// Item copy constructor; it passes the source to the base and adds nothing
						/// else.
						/// </summary>
						public ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.AntriebsfunktionenPositionZielAktuellT.ItemT source) : 
								base(source) {
						}
						
						/// <summary>
						/// Protected item copy with the same two flags as the array's protected
						/// copy constructor, passed to the base unchanged.
						/// </summary>
						protected ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.AntriebsfunktionenPositionZielAktuellT.ItemT source, bool beginInit, bool excludeExpressions) : 
								base(source, beginInit, excludeExpressions) {
						}
			#endregion
					}
			#endregion
				}
				
				/// <summary>
				/// Definition of Variable class <c>IdentifikationFirmwareVersionT</c>.
				/// </summary>
				public class IdentifikationFirmwareVersionT : Zallevia.EditorSDK.Data.GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DeviceDataT.IIdentifikationFirmwareVersionT {
					/// <summary>
					/// Same construction pattern as the other arrays, but with four items, Item0
					/// through Item3, whose type is UIntVar rather than IntVar.
					/// </summary>
					public IdentifikationFirmwareVersionT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
							base(name, new EXCMVarsT.CmmoBaseT.DeviceDataT.IdentifikationFirmwareVersionT.ItemT("Item", varFactory)) {
						this.DefaultSaveData = true;
						// Same ordering as the other arrays: the template is given to the base
						// first, then BeginInit, then the Add calls.
						TemplateMember.BeginInit();
						// The four Add calls run in index order; for a freshly constructed array,
						// indexer positions 0 to 3 therefore correspond to the items added as
						// Item0 to Item3.
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.IdentifikationFirmwareVersionT.ItemT("Item0", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.IdentifikationFirmwareVersionT.ItemT("Item1", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.IdentifikationFirmwareVersionT.ItemT("Item2", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.IdentifikationFirmwareVersionT.ItemT("Item3", varFactory));
					}
			#region Replication
					/// <summary>
					/// Copy constructor; the item count comes from whatever the base copies from
					/// the source, not from the four Add calls above.
					/// </summary>
					public IdentifikationFirmwareVersionT(EXCMVarsT.CmmoBaseT.DeviceDataT.IdentifikationFirmwareVersionT source) : 
							base(source) {
					}
					
					protected IdentifikationFirmwareVersionT(EXCMVarsT.CmmoBaseT.DeviceDataT.IdentifikationFirmwareVersionT source, bool beginInit, bool excludeExpressions) : 
							base(source, beginInit, excludeExpressions) {
					}
			#endregion
					/// <summary>
					/// Casts to this class's UIntVar-based ItemT, so a member of any other type at
					/// position i fails the cast.
					/// </summary>
					EXCMVarsT.CmmoBaseT.DeviceDataT.IdentifikationFirmwareVersionT.ItemT EXCMVarsT.CmmoBaseT.DeviceDataT.IIdentifikationFirmwareVersionT.this[int i] {
						get {
							return ((EXCMVarsT.CmmoBaseT.DeviceDataT.IdentifikationFirmwareVersionT.ItemT)(base.Members[i]));
						}
					}
					
					/// <summary>
					/// Count as reported by the base; with only the name-based constructor's four
					/// Add calls behind it, this is the state being counted.
					/// </summary>
					int EXCMVarsT.CmmoBaseT.DeviceDataT.IIdentifikationFirmwareVersionT.GetCount() {
						return this.Count;
					}
					
					/// <summary>
					/// Hands the concrete array back through the interface, in the same way as the
					/// other arrays.
					/// </summary>
					EXCMVarsT.CmmoBaseT.DeviceDataT.IdentifikationFirmwareVersionT EXCMVarsT.CmmoBaseT.DeviceDataT.IIdentifikationFirmwareVersionT.GetVar() {
						return this;
					}
			#region Item
					/// <summary>
					/// Unsigned item type, used only by this array; the other five arrays use
					/// IntVar items.
					/// </summary>
					public class ItemT : Zallevia.EditorSDK.Data.UIntVar {
						public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
								base(name) {
							// Sets the default save flag on each item, including the "Item"
							// template built for the base constructor.
							this.DefaultSaveData = true;
						}
			#region Replication
						/// <summary>
						/// Copy constructor for one item; the source is passed to the base as is.
						/// </summary>
						public ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.IdentifikationFirmwareVersionT.ItemT source) : 
								base(source) {
						}
						
						/// <summary>
						/// Protected item copy; the flags are passed through without being checked
						/// here.
						/// </summary>
						protected ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.IdentifikationFirmwareVersionT.ItemT source, bool beginInit, bool excludeExpressions) : 
								base(source, beginInit, excludeExpressions) {
						}
			#endregion
					}
			#endregion
				}
				
				/// <summary>
				/// Definition of Variable class <c>VerfahrsatzBeschlMaxT</c>.
				/// </summary>
				public class VerfahrsatzBeschlMaxT : Zallevia.EditorSDK.Data.GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzBeschlMaxT {
					/// <summary>
					/// Builds one of the two 32-item arrays: a template "Item" for the base, then
					/// Item0 through Item31 added one by one.
					/// </summary>
					public VerfahrsatzBeschlMaxT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
							base(name, new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item", varFactory)) {
						this.DefaultSaveData = true;
						// BeginInit on TemplateMember comes before the 32 Add calls, as in the
						// smaller arrays.
						TemplateMember.BeginInit();
						// The name suffix equals the zero-based position of the Add call, so for
						// example the 11th call adds "Item10"; keep names and order in step if the
						// length changes.
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item0", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item1", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item2", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item3", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item4", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item5", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item6", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item7", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item8", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item9", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item10", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item11", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item12", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item13", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item14", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item15", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item16", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item17", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item18", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item19", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item20", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item21", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item22", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item23", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item24", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item25", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item26", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item27", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item28", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item29", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item30", varFactory));
						// Last of the 32 Add calls; the highest suffix is 31, one less than the
						// count.
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT("Item31", varFactory));
					}
			#region Replication
					/// <summary>
					/// Copy constructor; the base receives the source unchanged.
					/// </summary>
					public VerfahrsatzBeschlMaxT(EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT source) : 
							base(source) {
					}
					
					/// <summary>
					/// Protected copy constructor with the base's beginInit and excludeExpressions
					/// flags, forwarded as given.
					/// </summary>
					protected VerfahrsatzBeschlMaxT(EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT source, bool beginInit, bool excludeExpressions) : 
							base(source, beginInit, excludeExpressions) {
					}
			#endregion
					/// <summary>
					/// With no check here, an index such as 32 or -1 is handled however
					/// base.Members handles it; an index in range still fails if the member there
					/// is not this class's ItemT.
					/// </summary>
					EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzBeschlMaxT.this[int i] {
						get {
							return ((EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT)(base.Members[i]));
						}
					}
					
					/// <summary>
					/// Returns the live base Count; the name-based constructor itself makes 32 Add
					/// calls.
					/// </summary>
					int EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzBeschlMaxT.GetCount() {
						return this.Count;
					}
					
					/// <summary>
					/// Typed access to the concrete array for interface callers.
					/// </summary>
					EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzBeschlMaxT.GetVar() {
						return this;
					}
			#region Item
					/// <summary>
					/// IntVar item type for this array.
					/// </summary>
					public class ItemT : Zallevia.EditorSDK.Data.IntVar {
						public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
								base(name) {
							// Save flag on each item, so every Add call and the template item set
							// it.
							this.DefaultSaveData = true;
						}
			#region Replication
						/// <summary>
						/// Item copy constructor, passed straight to the base.
						/// </summary>
						public ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT source) : 
								base(source) {
						}
						
						/// <summary>
						/// Protected item copy; it only forwards the flags.
						/// </summary>
						protected ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzBeschlMaxT.ItemT source, bool beginInit, bool excludeExpressions) : 
								base(source, beginInit, excludeExpressions) {
						}
			#endregion
					}
			#endregion
				}
				
				/// <summary>
				/// Definition of Variable class <c>SystemPositionIstAnpT</c>.
				/// </summary>
				public class SystemPositionIstAnpT : Zallevia.EditorSDK.Data.GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemPositionIstAnpT {
					/// <summary>
					/// Two-item array with the same layout as the first one in this file: template
					/// "Item", then Item0 and Item1.
					/// </summary>
					public SystemPositionIstAnpT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
							base(name, new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstAnpT.ItemT("Item", varFactory)) {
						this.DefaultSaveData = true;
						// BeginInit comes after the base has received the template and before the
						// Add calls, the same order used in every array in this file.
						TemplateMember.BeginInit();
						// Add order fixes the positions, with Item0 at the first position and
						// Item1 at the second.
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstAnpT.ItemT("Item0", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstAnpT.ItemT("Item1", varFactory));
					}
			#region Replication
					/// <summary>
					/// Copy constructor that passes the source through.
					/// </summary>
					public SystemPositionIstAnpT(EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstAnpT source) : 
							base(source) {
					}
					
					/// <summary>
					/// Protected copy constructor; the flags go to the base unchanged.
					/// </summary>
					protected SystemPositionIstAnpT(EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstAnpT source, bool beginInit, bool excludeExpressions) : 
							base(source, beginInit, excludeExpressions) {
					}
			#endregion
					/// <summary>
					/// The cast uses this class's own nested ItemT, so items from the other
					/// two-item arrays do not pass it even though they are also IntVar items.
					/// </summary>
					EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstAnpT.ItemT EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemPositionIstAnpT.this[int i] {
						get {
							return ((EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstAnpT.ItemT)(base.Members[i]));
						}
					}
					
					/// <summary>
					/// Base Count at call time.
					/// </summary>
					int EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemPositionIstAnpT.GetCount() {
						return this.Count;
					}
					
					/// <summary>
					/// Returns this array typed as its class.
					/// </summary>
					EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstAnpT EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemPositionIstAnpT.GetVar() {
						return this;
					}
			#region Item
					/// <summary>
					/// IntVar item type for this array.
					/// </summary>
					public class ItemT : Zallevia.EditorSDK.Data.IntVar {
						public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
								base(name) {
							// Default save flag for each item.
							this.DefaultSaveData = true;
						}
			#region Replication
						/// <summary>
						/// Copy constructor for an item.
						/// </summary>
						public ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstAnpT.ItemT source) : 
								base(source) {
						}
						
						/// <summary>
						/// Protected item copy with forwarded flags.
						/// </summary>
						protected ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstAnpT.ItemT source, bool beginInit, bool excludeExpressions) : 
								base(source, beginInit, excludeExpressions) {
						}
			#endregion
					}
			#endregion
				}
				
				/// <summary>
				/// Definition of Variable class <c>SystemPositionIstT</c>.
				/// </summary>
				public class SystemPositionIstT : Zallevia.EditorSDK.Data.GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemPositionIstT {
					/// <summary>
					/// Another two-item IntVar array built in the same steps: save flag, BeginInit,
					/// then Item0 and Item1.
					/// </summary>
					public SystemPositionIstT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
							base(name, new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstT.ItemT("Item", varFactory)) {
						this.DefaultSaveData = true;
						// Same BeginInit position as in the other arrays, after the base
						// constructor and before the first Add.
						TemplateMember.BeginInit();
						// First of two Add calls; the suffixes run 0 and 1.
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstT.ItemT("Item0", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstT.ItemT("Item1", varFactory));
					}
			#region Replication
					/// <summary>
					/// Copy constructor; it adds no items of its own.
					/// </summary>
					public SystemPositionIstT(EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstT source) : 
							base(source) {
					}
					
					/// <summary>
					/// Protected copy constructor for the base's replication path.
					/// </summary>
					protected SystemPositionIstT(EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstT source, bool beginInit, bool excludeExpressions) : 
							base(source, beginInit, excludeExpressions) {
					}
			#endregion
					/// <summary>
					/// Position i is read from base.Members and cast to this class's ItemT.
					/// </summary>
					EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstT.ItemT EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemPositionIstT.this[int i] {
						get {
							return ((EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstT.ItemT)(base.Members[i]));
						}
					}
					
					/// <summary>
					/// Count from the base.
					/// </summary>
					int EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemPositionIstT.GetCount() {
						return this.Count;
					}
					
					/// <summary>
					/// Concrete array through the interface.
					/// </summary>
					EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstT EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemPositionIstT.GetVar() {
						return this;
					}
			#region Item
					/// <summary>
					/// This array's own IntVar item type.
					/// </summary>
					public class ItemT : Zallevia.EditorSDK.Data.IntVar {
						public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
								base(name) {
							// Items are marked for default saving.
							this.DefaultSaveData = true;
						}
			#region Replication
						/// <summary>
						/// Item copy constructor, forwarded to the base.
						/// </summary>
						public ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstT.ItemT source) : 
								base(source) {
						}
						
						/// <summary>
						/// Protected item copy; the flags are passed on.
						/// </summary>
						protected ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstT.ItemT source, bool beginInit, bool excludeExpressions) : 
								base(source, beginInit, excludeExpressions) {
						}
			#endregion
					}
			#endregion
				}
				
				/// <summary>
				/// Definition of Variable class <c>VerfahrsatzPositionZielYT</c>.
				/// </summary>
				public class VerfahrsatzPositionZielYT : Zallevia.EditorSDK.Data.GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzPositionZielYT {
					/// <summary>
					/// The second 32-item array, built in the same order as the first: template
					/// "Item" for the base, save flag, BeginInit, then Item0 through Item31.
					/// </summary>
					public VerfahrsatzPositionZielYT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
							base(name, new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item", varFactory)) {
						this.DefaultSaveData = true;
						// Called once, before any of the 32 items is added.
						TemplateMember.BeginInit();
						// The suffix equals the position, so this Add call puts "Item0" at index 0
						// and the call for "Item31" is the 32nd.
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item0", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item1", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item2", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item3", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item4", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item5", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item6", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item7", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item8", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item9", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item10", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item11", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item12", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item13", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item14", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item15", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item16", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item17", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item18", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item19", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item20", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item21", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item22", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item23", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item24", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item25", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item26", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item27", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item28", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item29", varFactory));
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item30", varFactory));
						// Final Add call; changing the length means extending or trimming this run
						// so that the names stay contiguous from Item0.
						this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT("Item31", varFactory));
					}
			#region Replication
					/// <summary>
					/// Copy constructor; the length comes from what the base copies from the
					/// source.
					/// </summary>
					public VerfahrsatzPositionZielYT(EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT source) : 
							base(source) {
					}
					
					/// <summary>
					/// Protected copy constructor with the two flags forwarded.
					/// </summary>
					protected VerfahrsatzPositionZielYT(EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT source, bool beginInit, bool excludeExpressions) : 
							base(source, beginInit, excludeExpressions) {
					}
			#endregion
					/// <summary>
					/// The indexer casts to this class's ItemT, which has the same name as, but is
					/// a different type from, the ItemT in the other 32-item array.
					/// </summary>
					EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzPositionZielYT.this[int i] {
						get {
							return ((EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT)(base.Members[i]));
						}
					}
					
					/// <summary>
					/// Returns the base Count as it is when called.
					/// </summary>
					int EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzPositionZielYT.GetCount() {
						return this.Count;
					}
					
					/// <summary>
					/// Returns the array typed as VerfahrsatzPositionZielYT.
					/// </summary>
					EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzPositionZielYT.GetVar() {
						return this;
					}
			#region Item
					/// <summary>
					/// IntVar item type for this array.
					/// </summary>
					public class ItemT : Zallevia.EditorSDK.Data.IntVar {
						public ItemT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
								base(name) {
							// Each item, including the template, is marked for default saving.
							this.DefaultSaveData = true;
						}
			#region Replication
						/// <summary>
						/// Item copy constructor.
						/// </summary>
						public ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT source) : 
								base(source) {
						}
						
						/// <summary>
						/// Protected item copy; like every other protected copy constructor in this
						/// file, it only forwards its arguments.
						/// </summary>
						protected ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.VerfahrsatzPositionZielYT.ItemT source, bool beginInit, bool excludeExpressions) : 
								base(source, beginInit, excludeExpressions) {
						}
			#endregion
					}
			#endregion
				}
			}
		}
	}
}
