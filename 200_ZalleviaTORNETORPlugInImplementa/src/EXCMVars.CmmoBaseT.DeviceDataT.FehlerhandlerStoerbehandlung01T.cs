/*
 * Builds a fixed-size array variable of 256 ItemT elements, nested inside EXCMVarsT, CmmoBaseT and
 * DeviceDataT, with every element created from the one VariantFactory the caller supplies. The
 * constructor hands the GenBaseArrayVar base a separate ItemT named "Item". It then turns on
 * DefaultSaveData, calls BeginInit on the base's TemplateMember, and appends Item0 through Item255
 * in ascending order. The enclosing classes are partial declarations, so in this file they
 * contribute only the nesting. The array type itself declares System.Collections.IEnumerable
 * alongside its generated interface, so callers can walk it with foreach through the non-generic
 * interface.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, IEXCMVarsT, Zallevia.TORNETOR.PlugInBase.Drives.IDrivesVarsT, Zallevia.TORNETOR.PlugInBase.IPlugInVars
    {
        public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.ICmmoBaseT
        {
            public partial class DeviceDataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.IDeviceDataT
            {
                public partial class FehlerhandlerStoerbehandlung01T : Zallevia.EditorSDK.Data.GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DeviceDataT.IFehlerhandlerStoerbehandlung01T, System.Collections.IEnumerable
                {
                    /// <summary>
                    /// The name parameter is passed straight to the base and never read again here,
                    /// so the array's own name comes only from the caller. The varFactory parameter
                    /// is not checked for null and is forwarded unchanged to 257 ItemT
                    /// constructors: one in the base call below and 256 in the body. A null factory
                    /// therefore fails, or not, depending on ItemT alone. C# runs the base
                    /// constructor to completion before the first statement of this body, so every
                    /// base member touched below already exists when the body starts.
                    /// </summary>
                    public FehlerhandlerStoerbehandlung01T(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) 
                        : base(name, new ItemT("Item", varFactory))
                    {        
                        // DefaultSaveData is set before BeginInit and before any element is added.
                        // Whatever the base does with that flag while the elements are appended
                        // therefore already sees it as true. Moving this line after the Add calls
                        // would change the state the base holds while each element goes in.
                        base.DefaultSaveData = true;
                        // The access goes through base.TemplateMember, which the base has set up
                        // by the time the body runs, because the base constructor has already
                        // finished. BeginInit is called once, before the first Add and after
                        // DefaultSaveData. If this call is reordered relative to the Add calls, it
                        // would no longer precede them.
                        base.TemplateMember.BeginInit();
                        // The element names follow the pattern "Item" plus a decimal suffix that
                        // counts up from 0 in the order the calls are made. The first call adds
                        // Item0, the eleventh adds Item10 and the 256th adds Item255. The call
                        // position and the suffix always match. None of these names repeats the
                        // plain "Item" given to the base constructor, and no two of them are
                        // equal.
                        this.Add(new ItemT("Item0", varFactory));
                        // Each element is a fresh ItemT instance, so no two entries share an
                        // object. Each one receives the same varFactory reference as its siblings
                        // and as the ItemT passed to the base.
                        this.Add(new ItemT("Item1", varFactory));
                        this.Add(new ItemT("Item2", varFactory));
                        this.Add(new ItemT("Item3", varFactory));
                        this.Add(new ItemT("Item4", varFactory));
                        this.Add(new ItemT("Item5", varFactory));
                        this.Add(new ItemT("Item6", varFactory));
                        this.Add(new ItemT("Item7", varFactory));
                        this.Add(new ItemT("Item8", varFactory));
                        this.Add(new ItemT("Item9", varFactory));
                        // From here the suffix has two digits. The names are built from literal
                        // strings, not from an index, so this name is "Item10" with no leading
                        // zero. Any code that matches elements by name must use the same unpadded
                        // form.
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
                        this.Add(new ItemT("Item32", varFactory));
                        this.Add(new ItemT("Item33", varFactory));
                        this.Add(new ItemT("Item34", varFactory));
                        this.Add(new ItemT("Item35", varFactory));
                        this.Add(new ItemT("Item36", varFactory));
                        this.Add(new ItemT("Item37", varFactory));
                        this.Add(new ItemT("Item38", varFactory));
                        this.Add(new ItemT("Item39", varFactory));
                        this.Add(new ItemT("Item40", varFactory));
                        this.Add(new ItemT("Item41", varFactory));
                        this.Add(new ItemT("Item42", varFactory));
                        this.Add(new ItemT("Item43", varFactory));
                        this.Add(new ItemT("Item44", varFactory));
                        this.Add(new ItemT("Item45", varFactory));
                        this.Add(new ItemT("Item46", varFactory));
                        this.Add(new ItemT("Item47", varFactory));
                        this.Add(new ItemT("Item48", varFactory));
                        this.Add(new ItemT("Item49", varFactory));
                        this.Add(new ItemT("Item50", varFactory));
                        this.Add(new ItemT("Item51", varFactory));
                        this.Add(new ItemT("Item52", varFactory));
                        this.Add(new ItemT("Item53", varFactory));
                        this.Add(new ItemT("Item54", varFactory));
                        this.Add(new ItemT("Item55", varFactory));
                        this.Add(new ItemT("Item56", varFactory));
                        this.Add(new ItemT("Item57", varFactory));
                        this.Add(new ItemT("Item58", varFactory));
                        this.Add(new ItemT("Item59", varFactory));
                        this.Add(new ItemT("Item60", varFactory));
                        this.Add(new ItemT("Item61", varFactory));
                        this.Add(new ItemT("Item62", varFactory));
                        this.Add(new ItemT("Item63", varFactory));
                        this.Add(new ItemT("Item64", varFactory));
                        this.Add(new ItemT("Item65", varFactory));
                        this.Add(new ItemT("Item66", varFactory));
                        this.Add(new ItemT("Item67", varFactory));
                        this.Add(new ItemT("Item68", varFactory));
                        this.Add(new ItemT("Item69", varFactory));
                        this.Add(new ItemT("Item70", varFactory));
                        this.Add(new ItemT("Item71", varFactory));
                        this.Add(new ItemT("Item72", varFactory));
                        this.Add(new ItemT("Item73", varFactory));
                        this.Add(new ItemT("Item74", varFactory));
                        this.Add(new ItemT("Item75", varFactory));
                        this.Add(new ItemT("Item76", varFactory));
                        this.Add(new ItemT("Item77", varFactory));
                        this.Add(new ItemT("Item78", varFactory));
                        this.Add(new ItemT("Item79", varFactory));
                        this.Add(new ItemT("Item80", varFactory));
                        this.Add(new ItemT("Item81", varFactory));
                        this.Add(new ItemT("Item82", varFactory));
                        this.Add(new ItemT("Item83", varFactory));
                        this.Add(new ItemT("Item84", varFactory));
                        this.Add(new ItemT("Item85", varFactory));
                        this.Add(new ItemT("Item86", varFactory));
                        this.Add(new ItemT("Item87", varFactory));
                        this.Add(new ItemT("Item88", varFactory));
                        this.Add(new ItemT("Item89", varFactory));
                        this.Add(new ItemT("Item90", varFactory));
                        this.Add(new ItemT("Item91", varFactory));
                        this.Add(new ItemT("Item92", varFactory));
                        this.Add(new ItemT("Item93", varFactory));
                        this.Add(new ItemT("Item94", varFactory));
                        this.Add(new ItemT("Item95", varFactory));
                        this.Add(new ItemT("Item96", varFactory));
                        this.Add(new ItemT("Item97", varFactory));
                        this.Add(new ItemT("Item98", varFactory));
                        this.Add(new ItemT("Item99", varFactory));
                        // From here the suffix has three digits, still unpadded, as in "Item100".
                        // The call sequence continues with no gaps or repeats.
                        this.Add(new ItemT("Item100", varFactory));
                        this.Add(new ItemT("Item101", varFactory));
                        this.Add(new ItemT("Item102", varFactory));
                        this.Add(new ItemT("Item103", varFactory));
                        this.Add(new ItemT("Item104", varFactory));
                        this.Add(new ItemT("Item105", varFactory));
                        this.Add(new ItemT("Item106", varFactory));
                        this.Add(new ItemT("Item107", varFactory));
                        this.Add(new ItemT("Item108", varFactory));
                        this.Add(new ItemT("Item109", varFactory));
                        this.Add(new ItemT("Item110", varFactory));
                        this.Add(new ItemT("Item111", varFactory));
                        this.Add(new ItemT("Item112", varFactory));
                        this.Add(new ItemT("Item113", varFactory));
                        this.Add(new ItemT("Item114", varFactory));
                        this.Add(new ItemT("Item115", varFactory));
                        this.Add(new ItemT("Item116", varFactory));
                        this.Add(new ItemT("Item117", varFactory));
                        this.Add(new ItemT("Item118", varFactory));
                        this.Add(new ItemT("Item119", varFactory));
                        this.Add(new ItemT("Item120", varFactory));
                        this.Add(new ItemT("Item121", varFactory));
                        this.Add(new ItemT("Item122", varFactory));
                        this.Add(new ItemT("Item123", varFactory));
                        this.Add(new ItemT("Item124", varFactory));
                        this.Add(new ItemT("Item125", varFactory));
                        this.Add(new ItemT("Item126", varFactory));
                        this.Add(new ItemT("Item127", varFactory));
                        this.Add(new ItemT("Item128", varFactory));
                        this.Add(new ItemT("Item129", varFactory));
                        this.Add(new ItemT("Item130", varFactory));
                        this.Add(new ItemT("Item131", varFactory));
                        this.Add(new ItemT("Item132", varFactory));
                        this.Add(new ItemT("Item133", varFactory));
                        this.Add(new ItemT("Item134", varFactory));
                        this.Add(new ItemT("Item135", varFactory));
                        this.Add(new ItemT("Item136", varFactory));
                        this.Add(new ItemT("Item137", varFactory));
                        this.Add(new ItemT("Item138", varFactory));
                        this.Add(new ItemT("Item139", varFactory));
                        this.Add(new ItemT("Item140", varFactory));
                        this.Add(new ItemT("Item141", varFactory));
                        this.Add(new ItemT("Item142", varFactory));
                        this.Add(new ItemT("Item143", varFactory));
                        this.Add(new ItemT("Item144", varFactory));
                        this.Add(new ItemT("Item145", varFactory));
                        this.Add(new ItemT("Item146", varFactory));
                        this.Add(new ItemT("Item147", varFactory));
                        this.Add(new ItemT("Item148", varFactory));
                        this.Add(new ItemT("Item149", varFactory));
                        // This call adds Item150, the 151st element. Inserting a new line anywhere
                        // in this list would shift the position of every later element while
                        // leaving its name unchanged, so name and position would no longer agree.
                        this.Add(new ItemT("Item150", varFactory));
                        this.Add(new ItemT("Item151", varFactory));
                        this.Add(new ItemT("Item152", varFactory));
                        this.Add(new ItemT("Item153", varFactory));
                        this.Add(new ItemT("Item154", varFactory));
                        this.Add(new ItemT("Item155", varFactory));
                        this.Add(new ItemT("Item156", varFactory));
                        this.Add(new ItemT("Item157", varFactory));
                        this.Add(new ItemT("Item158", varFactory));
                        this.Add(new ItemT("Item159", varFactory));
                        this.Add(new ItemT("Item160", varFactory));
                        this.Add(new ItemT("Item161", varFactory));
                        this.Add(new ItemT("Item162", varFactory));
                        this.Add(new ItemT("Item163", varFactory));
                        this.Add(new ItemT("Item164", varFactory));
                        this.Add(new ItemT("Item165", varFactory));
                        this.Add(new ItemT("Item166", varFactory));
                        this.Add(new ItemT("Item167", varFactory));
                        this.Add(new ItemT("Item168", varFactory));
                        this.Add(new ItemT("Item169", varFactory));
                        this.Add(new ItemT("Item170", varFactory));
                        this.Add(new ItemT("Item171", varFactory));
                        this.Add(new ItemT("Item172", varFactory));
                        this.Add(new ItemT("Item173", varFactory));
                        this.Add(new ItemT("Item174", varFactory));
                        this.Add(new ItemT("Item175", varFactory));
                        this.Add(new ItemT("Item176", varFactory));
                        this.Add(new ItemT("Item177", varFactory));
                        this.Add(new ItemT("Item178", varFactory));
                        this.Add(new ItemT("Item179", varFactory));
                        this.Add(new ItemT("Item180", varFactory));
                        this.Add(new ItemT("Item181", varFactory));
                        this.Add(new ItemT("Item182", varFactory));
                        this.Add(new ItemT("Item183", varFactory));
                        this.Add(new ItemT("Item184", varFactory));
                        this.Add(new ItemT("Item185", varFactory));
                        this.Add(new ItemT("Item186", varFactory));
                        this.Add(new ItemT("Item187", varFactory));
                        this.Add(new ItemT("Item188", varFactory));
                        this.Add(new ItemT("Item189", varFactory));
                        this.Add(new ItemT("Item190", varFactory));
                        this.Add(new ItemT("Item191", varFactory));
                        this.Add(new ItemT("Item192", varFactory));
                        this.Add(new ItemT("Item193", varFactory));
                        this.Add(new ItemT("Item194", varFactory));
                        this.Add(new ItemT("Item195", varFactory));
                        this.Add(new ItemT("Item196", varFactory));
                        this.Add(new ItemT("Item197", varFactory));
                        this.Add(new ItemT("Item198", varFactory));
                        this.Add(new ItemT("Item199", varFactory));
                        // This is the 201st call. Fifty-five calls remain after it, ending at
                        // Item255.
                        this.Add(new ItemT("Item200", varFactory));
                        this.Add(new ItemT("Item201", varFactory));
                        this.Add(new ItemT("Item202", varFactory));
                        this.Add(new ItemT("Item203", varFactory));
                        this.Add(new ItemT("Item204", varFactory));
                        this.Add(new ItemT("Item205", varFactory));
                        this.Add(new ItemT("Item206", varFactory));
                        this.Add(new ItemT("Item207", varFactory));
                        this.Add(new ItemT("Item208", varFactory));
                        this.Add(new ItemT("Item209", varFactory));
                        this.Add(new ItemT("Item210", varFactory));
                        this.Add(new ItemT("Item211", varFactory));
                        this.Add(new ItemT("Item212", varFactory));
                        this.Add(new ItemT("Item213", varFactory));
                        this.Add(new ItemT("Item214", varFactory));
                        this.Add(new ItemT("Item215", varFactory));
                        this.Add(new ItemT("Item216", varFactory));
                        this.Add(new ItemT("Item217", varFactory));
                        this.Add(new ItemT("Item218", varFactory));
                        this.Add(new ItemT("Item219", varFactory));
                        this.Add(new ItemT("Item220", varFactory));
                        this.Add(new ItemT("Item221", varFactory));
                        this.Add(new ItemT("Item222", varFactory));
                        this.Add(new ItemT("Item223", varFactory));
                        this.Add(new ItemT("Item224", varFactory));
                        this.Add(new ItemT("Item225", varFactory));
                        this.Add(new ItemT("Item226", varFactory));
                        this.Add(new ItemT("Item227", varFactory));
                        this.Add(new ItemT("Item228", varFactory));
                        this.Add(new ItemT("Item229", varFactory));
                        this.Add(new ItemT("Item230", varFactory));
                        this.Add(new ItemT("Item231", varFactory));
                        this.Add(new ItemT("Item232", varFactory));
                        this.Add(new ItemT("Item233", varFactory));
                        this.Add(new ItemT("Item234", varFactory));
                        this.Add(new ItemT("Item235", varFactory));
                        this.Add(new ItemT("Item236", varFactory));
                        this.Add(new ItemT("Item237", varFactory));
                        this.Add(new ItemT("Item238", varFactory));
                        this.Add(new ItemT("Item239", varFactory));
                        this.Add(new ItemT("Item240", varFactory));
                        this.Add(new ItemT("Item241", varFactory));
                        this.Add(new ItemT("Item242", varFactory));
                        this.Add(new ItemT("Item243", varFactory));
                        this.Add(new ItemT("Item244", varFactory));
                        this.Add(new ItemT("Item245", varFactory));
                        this.Add(new ItemT("Item246", varFactory));
                        this.Add(new ItemT("Item247", varFactory));
                        this.Add(new ItemT("Item248", varFactory));
                        this.Add(new ItemT("Item249", varFactory));
                        // Only five elements remain after this one. The constructor ends once
                        // Item255 is added.
                        this.Add(new ItemT("Item250", varFactory));
                        this.Add(new ItemT("Item251", varFactory));
                        this.Add(new ItemT("Item252", varFactory));
                        this.Add(new ItemT("Item253", varFactory));
                        this.Add(new ItemT("Item254", varFactory));
                        // This is the 256th and last Add, so the constructor leaves the array
                        // holding Item0 through Item255, that is, 256 elements, in call order. No
                        // statement after it touches TemplateMember or the elements. Extending the
                        // array would mean adding a call for Item256 after this one to keep name
                        // and position in step.
                        this.Add(new ItemT("Item255", varFactory));
                    }
                }
            }
        }
    }
}
