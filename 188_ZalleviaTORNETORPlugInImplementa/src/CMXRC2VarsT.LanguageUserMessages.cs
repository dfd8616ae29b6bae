/*
 * Builds a fixed array of 200 message entries when one of these nested array variables is
 * constructed inside the CMXR-C2 variable module. The base class gets a template MessageT named
 * "Message" along with the array's own name. The constructor then turns on default saving, calls
 * BeginInit on that template and appends entries Message0 through Message199 in one straight run.
 * All of them, template included, are built from the single variant factory passed to the
 * constructor. The entries share nothing else: every Add call creates its own MessageT instance,
 * and nothing reads or changes one entry while another is being added.
 */
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
	public partial class CMXRC2VarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, Zallevia.TORNETOR.PlugInImplementation.CMXR.ICMXRC2VarsT
    {
		#region CMXR-C2 specific variables (not supported by PlugIn base variable module)
		#region TYPE: language_user_messagesT
		public partial class TypeLanguageUserMessagesT : GenBaseArrayVar, ITypeLanguageUserMessagesT
		{
			/// <summary>
			/// The name parameter goes only to the base class, while the template always gets the
			/// fixed name "Message" with no numeric suffix. That keeps its name different from
			/// every indexed entry below. The varFactory parameter reaches the template and all 200
			/// entries, so each of the 201 MessageT objects made here is built from that one
			/// factory reference.
			/// </summary>
			public TypeLanguageUserMessagesT( string name, Zallevia.EditorSDK.Data.VariantFactory varFactory ) : base( name, new TypeLanguageUserMessagesT.MessageT( "Message", varFactory ) )
			{
				// This assignment runs after the base constructor has finished, so it replaces
				// whatever value the base left in DefaultSaveData with true. It comes before the
				// first entry is added, so the flag is already true while the entries are
				// appended.
				this.DefaultSaveData = true;
				// BeginInit is called on the template member, the object that was handed to the
				// base constructor, not on the array itself or on any entry. Because it runs
				// before the first Add, the template has entered that state before any MessageT
				// entry is created from the shared factory.
				this.TemplateMember.BeginInit();
				// Entries are appended in ascending suffix order, starting at zero. The first call
				// creates Message0, and the call made after k earlier calls creates "Message"
				// followed by k in plain decimal. The numeric suffix therefore always equals the
				// number of Add calls that ran before it. If an entry is inserted, removed or
				// reordered, the remaining calls must be renumbered, or the names and the call
				// order will no longer agree.
				Add( new TypeLanguageUserMessagesT.MessageT( "Message0", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message1", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message2", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message3", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message4", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message5", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message6", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message7", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message8", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message9", varFactory ) );
				// Message10 is the eleventh call and the first entry with a two-digit suffix.
				// Suffixes are plain decimal with no zero padding, so its name is one character
				// longer than Message9.
				Add( new TypeLanguageUserMessagesT.MessageT( "Message10", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message11", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message12", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message13", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message14", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message15", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message16", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message17", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message18", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message19", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message20", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message21", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message22", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message23", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message24", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message25", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message26", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message27", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message28", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message29", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message30", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message31", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message32", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message33", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message34", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message35", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message36", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message37", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message38", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message39", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message40", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message41", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message42", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message43", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message44", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message45", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message46", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message47", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message48", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message49", varFactory ) );
				// Message50 is the 51st call, with 50 entries already added before it and 149
				// still to follow before the list reaches Message199.
				Add( new TypeLanguageUserMessagesT.MessageT( "Message50", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message51", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message52", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message53", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message54", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message55", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message56", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message57", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message58", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message59", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message60", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message61", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message62", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message63", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message64", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message65", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message66", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message67", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message68", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message69", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message70", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message71", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message72", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message73", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message74", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message75", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message76", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message77", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message78", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message79", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message80", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message81", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message82", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message83", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message84", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message85", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message86", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message87", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message88", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message89", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message90", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message91", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message92", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message93", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message94", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message95", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message96", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message97", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message98", varFactory ) );
				// Message99 is the 100th call and the last entry with a two-digit suffix. At this
				// point exactly 100 entries exist, covering suffixes 0 through 99.
				Add( new TypeLanguageUserMessagesT.MessageT( "Message99", varFactory ) );
				// Message100 is the 101st call and the first three-digit suffix. Its name is
				// simply Message10 with one more trailing digit, because no padding or separator
				// is used anywhere in the numbering.
				Add( new TypeLanguageUserMessagesT.MessageT( "Message100", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message101", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message102", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message103", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message104", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message105", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message106", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message107", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message108", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message109", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message110", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message111", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message112", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message113", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message114", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message115", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message116", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message117", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message118", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message119", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message120", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message121", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message122", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message123", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message124", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message125", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message126", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message127", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message128", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message129", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message130", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message131", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message132", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message133", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message134", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message135", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message136", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message137", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message138", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message139", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message140", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message141", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message142", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message143", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message144", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message145", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message146", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message147", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message148", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message149", varFactory ) );
				// Message150 is the 151st call. Counting from here, 49 more Add calls follow to
				// complete the list.
				Add( new TypeLanguageUserMessagesT.MessageT( "Message150", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message151", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message152", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message153", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message154", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message155", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message156", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message157", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message158", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message159", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message160", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message161", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message162", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message163", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message164", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message165", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message166", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message167", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message168", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message169", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message170", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message171", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message172", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message173", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message174", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message175", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message176", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message177", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message178", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message179", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message180", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message181", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message182", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message183", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message184", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message185", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message186", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message187", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message188", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message189", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message190", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message191", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message192", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message193", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message194", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message195", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message196", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message197", varFactory ) );
				Add( new TypeLanguageUserMessagesT.MessageT( "Message198", varFactory ) );
				// Message199 is the 200th Add call, so every completed run of this constructor
				// ends with exactly 200 entries, suffixes 0 to 199. The count and the names are
				// fixed in code and depend on no parameter. Neither the name argument nor the
				// factory changes how many entries are created or what they are called. Changing
				// the size means adding or removing calls here and keeping the suffixes
				// continuous.
				Add( new TypeLanguageUserMessagesT.MessageT( "Message199", varFactory ) );
			}
		}
		#endregion
		#endregion
	}
}
