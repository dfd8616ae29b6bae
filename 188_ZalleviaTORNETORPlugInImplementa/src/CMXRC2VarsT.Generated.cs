/*
 * Builds a fixed-length array variable of 255 entries, nested under the runtime variables of
 * CMXRC2VarsT. The constructor passes its base the array's name and a separate EntryT named
 * "Entry". It then marks the array for default saving, calls BeginInit on TemplateMember and
 * appends 255 new EntryT objects, named Entry0 through Entry254, in ascending order. Every
 * element, like the EntryT handed to the base, is built from the one varFactory given to the
 * constructor. No constant holds the length here; the count comes only from how many Add calls the
 * constructor makes.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    #region CMXRC2VarsT
    public partial class CMXRC2VarsT : DrivesVarsT, ICMXRC2VarsT
    {
        new public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
        {
            public partial class ProgramActiveListT : GenBaseArrayVar, IProgramActiveListT
            {
                #region ProgramActiveList
                /// <summary>
                /// Constructor
                /// </summary>
                /// <param name="name">Variables name</param>
                /// <param name="varFactory">Variable factory</param>
                public ProgramActiveListT(string name, VariantFactory varFactory) : base(name, new EntryT("Entry", varFactory))
                {
                    // This is the first assignment in the body, so the flag is already true when
                    // each Add call below runs. C# runs the base constructor before this body, so
                    // the base has already received the name and the EntryT named "Entry" by this
                    // point.
                    DefaultSaveData  = true;

                    // Runs once, after the save flag is set and before the first element is
                    // appended. Every Add call below therefore happens after this call. Moving it
                    // below the Add calls would change that order for all 255 elements.
                    TemplateMember.BeginInit();

                    // First element, with suffix 0. Each element's suffix equals the number of Add
                    // calls made before it, so suffix k belongs to call k+1; Entry0 has zero
                    // earlier calls. No element name equals the bare name "Entry" given to the
                    // base, because every one carries a numeric suffix.
                    Add(new EntryT("Entry0", varFactory));
                    // Each call builds a new EntryT, so no two elements share an instance. All of
                    // them, though, come from the same varFactory argument rather than from
                    // separate factories.
                    Add(new EntryT("Entry1", varFactory));
                    Add(new EntryT("Entry2", varFactory));
                    Add(new EntryT("Entry3", varFactory));
                    Add(new EntryT("Entry4", varFactory));
                    Add(new EntryT("Entry5", varFactory));
                    Add(new EntryT("Entry6", varFactory));
                    Add(new EntryT("Entry7", varFactory));
                    Add(new EntryT("Entry8", varFactory));
                    Add(new EntryT("Entry9", varFactory));
                    // Worked example of the numbering: Entry10 is the eleventh Add call, after
                    // Entry0 through Entry9. Suffixes rise by exactly one per call, with no gaps
                    // or repeats, so all 255 element names made here are distinct.
                    Add(new EntryT("Entry10", varFactory));
                    Add(new EntryT("Entry11", varFactory));
                    Add(new EntryT("Entry12", varFactory));
                    Add(new EntryT("Entry13", varFactory));
                    Add(new EntryT("Entry14", varFactory));
                    Add(new EntryT("Entry15", varFactory));
                    Add(new EntryT("Entry16", varFactory));
                    Add(new EntryT("Entry17", varFactory));
                    Add(new EntryT("Entry18", varFactory));
                    Add(new EntryT("Entry19", varFactory));
                    Add(new EntryT("Entry20", varFactory));
                    Add(new EntryT("Entry21", varFactory));
                    Add(new EntryT("Entry22", varFactory));
                    Add(new EntryT("Entry23", varFactory));
                    Add(new EntryT("Entry24", varFactory));
                    Add(new EntryT("Entry25", varFactory));
                    Add(new EntryT("Entry26", varFactory));
                    Add(new EntryT("Entry27", varFactory));
                    Add(new EntryT("Entry28", varFactory));
                    Add(new EntryT("Entry29", varFactory));
                    Add(new EntryT("Entry30", varFactory));
                    Add(new EntryT("Entry31", varFactory));
                    Add(new EntryT("Entry32", varFactory));
                    Add(new EntryT("Entry33", varFactory));
                    Add(new EntryT("Entry34", varFactory));
                    Add(new EntryT("Entry35", varFactory));
                    Add(new EntryT("Entry36", varFactory));
                    Add(new EntryT("Entry37", varFactory));
                    Add(new EntryT("Entry38", varFactory));
                    Add(new EntryT("Entry39", varFactory));
                    Add(new EntryT("Entry40", varFactory));
                    Add(new EntryT("Entry41", varFactory));
                    Add(new EntryT("Entry42", varFactory));
                    Add(new EntryT("Entry43", varFactory));
                    Add(new EntryT("Entry44", varFactory));
                    Add(new EntryT("Entry45", varFactory));
                    Add(new EntryT("Entry46", varFactory));
                    Add(new EntryT("Entry47", varFactory));
                    Add(new EntryT("Entry48", varFactory));
                    Add(new EntryT("Entry49", varFactory));
                    Add(new EntryT("Entry50", varFactory));
                    Add(new EntryT("Entry51", varFactory));
                    Add(new EntryT("Entry52", varFactory));
                    Add(new EntryT("Entry53", varFactory));
                    Add(new EntryT("Entry54", varFactory));
                    Add(new EntryT("Entry55", varFactory));
                    Add(new EntryT("Entry56", varFactory));
                    Add(new EntryT("Entry57", varFactory));
                    Add(new EntryT("Entry58", varFactory));
                    Add(new EntryT("Entry59", varFactory));
                    Add(new EntryT("Entry60", varFactory));
                    Add(new EntryT("Entry61", varFactory));
                    Add(new EntryT("Entry62", varFactory));
                    Add(new EntryT("Entry63", varFactory));
                    // Entry64 is the 65th Add call, so the body has appended 65 elements once it
                    // returns. 190 calls follow it, and 65 + 190 gives the full 255.
                    Add(new EntryT("Entry64", varFactory));
                    Add(new EntryT("Entry65", varFactory));
                    Add(new EntryT("Entry66", varFactory));
                    Add(new EntryT("Entry67", varFactory));
                    Add(new EntryT("Entry68", varFactory));
                    Add(new EntryT("Entry69", varFactory));
                    Add(new EntryT("Entry70", varFactory));
                    Add(new EntryT("Entry71", varFactory));
                    Add(new EntryT("Entry72", varFactory));
                    Add(new EntryT("Entry73", varFactory));
                    Add(new EntryT("Entry74", varFactory));
                    Add(new EntryT("Entry75", varFactory));
                    Add(new EntryT("Entry76", varFactory));
                    Add(new EntryT("Entry77", varFactory));
                    Add(new EntryT("Entry78", varFactory));
                    Add(new EntryT("Entry79", varFactory));
                    Add(new EntryT("Entry80", varFactory));
                    Add(new EntryT("Entry81", varFactory));
                    Add(new EntryT("Entry82", varFactory));
                    Add(new EntryT("Entry83", varFactory));
                    Add(new EntryT("Entry84", varFactory));
                    Add(new EntryT("Entry85", varFactory));
                    Add(new EntryT("Entry86", varFactory));
                    Add(new EntryT("Entry87", varFactory));
                    Add(new EntryT("Entry88", varFactory));
                    Add(new EntryT("Entry89", varFactory));
                    Add(new EntryT("Entry90", varFactory));
                    Add(new EntryT("Entry91", varFactory));
                    Add(new EntryT("Entry92", varFactory));
                    Add(new EntryT("Entry93", varFactory));
                    Add(new EntryT("Entry94", varFactory));
                    Add(new EntryT("Entry95", varFactory));
                    Add(new EntryT("Entry96", varFactory));
                    Add(new EntryT("Entry97", varFactory));
                    Add(new EntryT("Entry98", varFactory));
                    Add(new EntryT("Entry99", varFactory));
                    // The suffix reaches three digits here. Names are plain decimal with no zero
                    // padding, so Entry100 comes right after Entry99 in call order. Under ordinal
                    // string comparison, though, it sorts before Entry11, because '0' is less than
                    // '1' at the first differing character.
                    Add(new EntryT("Entry100", varFactory));
                    Add(new EntryT("Entry101", varFactory));
                    Add(new EntryT("Entry102", varFactory));
                    Add(new EntryT("Entry103", varFactory));
                    Add(new EntryT("Entry104", varFactory));
                    Add(new EntryT("Entry105", varFactory));
                    Add(new EntryT("Entry106", varFactory));
                    Add(new EntryT("Entry107", varFactory));
                    Add(new EntryT("Entry108", varFactory));
                    Add(new EntryT("Entry109", varFactory));
                    Add(new EntryT("Entry110", varFactory));
                    Add(new EntryT("Entry111", varFactory));
                    Add(new EntryT("Entry112", varFactory));
                    Add(new EntryT("Entry113", varFactory));
                    Add(new EntryT("Entry114", varFactory));
                    Add(new EntryT("Entry115", varFactory));
                    Add(new EntryT("Entry116", varFactory));
                    Add(new EntryT("Entry117", varFactory));
                    Add(new EntryT("Entry118", varFactory));
                    Add(new EntryT("Entry119", varFactory));
                    Add(new EntryT("Entry120", varFactory));
                    Add(new EntryT("Entry121", varFactory));
                    Add(new EntryT("Entry122", varFactory));
                    Add(new EntryT("Entry123", varFactory));
                    Add(new EntryT("Entry124", varFactory));
                    Add(new EntryT("Entry125", varFactory));
                    Add(new EntryT("Entry126", varFactory));
                    Add(new EntryT("Entry127", varFactory));
                    // Entry128 is the 129th call. 128 calls (Entry0 to Entry127) come before it
                    // and 126 (Entry129 to Entry254) after it, and 128 + 1 + 126 = 255.
                    Add(new EntryT("Entry128", varFactory));
                    Add(new EntryT("Entry129", varFactory));
                    Add(new EntryT("Entry130", varFactory));
                    Add(new EntryT("Entry131", varFactory));
                    Add(new EntryT("Entry132", varFactory));
                    Add(new EntryT("Entry133", varFactory));
                    Add(new EntryT("Entry134", varFactory));
                    Add(new EntryT("Entry135", varFactory));
                    Add(new EntryT("Entry136", varFactory));
                    Add(new EntryT("Entry137", varFactory));
                    Add(new EntryT("Entry138", varFactory));
                    Add(new EntryT("Entry139", varFactory));
                    Add(new EntryT("Entry140", varFactory));
                    Add(new EntryT("Entry141", varFactory));
                    Add(new EntryT("Entry142", varFactory));
                    Add(new EntryT("Entry143", varFactory));
                    Add(new EntryT("Entry144", varFactory));
                    Add(new EntryT("Entry145", varFactory));
                    Add(new EntryT("Entry146", varFactory));
                    Add(new EntryT("Entry147", varFactory));
                    Add(new EntryT("Entry148", varFactory));
                    Add(new EntryT("Entry149", varFactory));
                    Add(new EntryT("Entry150", varFactory));
                    Add(new EntryT("Entry151", varFactory));
                    Add(new EntryT("Entry152", varFactory));
                    Add(new EntryT("Entry153", varFactory));
                    Add(new EntryT("Entry154", varFactory));
                    Add(new EntryT("Entry155", varFactory));
                    Add(new EntryT("Entry156", varFactory));
                    Add(new EntryT("Entry157", varFactory));
                    Add(new EntryT("Entry158", varFactory));
                    Add(new EntryT("Entry159", varFactory));
                    Add(new EntryT("Entry160", varFactory));
                    Add(new EntryT("Entry161", varFactory));
                    Add(new EntryT("Entry162", varFactory));
                    Add(new EntryT("Entry163", varFactory));
                    Add(new EntryT("Entry164", varFactory));
                    Add(new EntryT("Entry165", varFactory));
                    Add(new EntryT("Entry166", varFactory));
                    Add(new EntryT("Entry167", varFactory));
                    Add(new EntryT("Entry168", varFactory));
                    Add(new EntryT("Entry169", varFactory));
                    Add(new EntryT("Entry170", varFactory));
                    Add(new EntryT("Entry171", varFactory));
                    Add(new EntryT("Entry172", varFactory));
                    Add(new EntryT("Entry173", varFactory));
                    Add(new EntryT("Entry174", varFactory));
                    Add(new EntryT("Entry175", varFactory));
                    Add(new EntryT("Entry176", varFactory));
                    Add(new EntryT("Entry177", varFactory));
                    Add(new EntryT("Entry178", varFactory));
                    Add(new EntryT("Entry179", varFactory));
                    Add(new EntryT("Entry180", varFactory));
                    Add(new EntryT("Entry181", varFactory));
                    Add(new EntryT("Entry182", varFactory));
                    Add(new EntryT("Entry183", varFactory));
                    Add(new EntryT("Entry184", varFactory));
                    Add(new EntryT("Entry185", varFactory));
                    Add(new EntryT("Entry186", varFactory));
                    Add(new EntryT("Entry187", varFactory));
                    Add(new EntryT("Entry188", varFactory));
                    Add(new EntryT("Entry189", varFactory));
                    Add(new EntryT("Entry190", varFactory));
                    Add(new EntryT("Entry191", varFactory));
                    Add(new EntryT("Entry192", varFactory));
                    Add(new EntryT("Entry193", varFactory));
                    Add(new EntryT("Entry194", varFactory));
                    Add(new EntryT("Entry195", varFactory));
                    Add(new EntryT("Entry196", varFactory));
                    Add(new EntryT("Entry197", varFactory));
                    Add(new EntryT("Entry198", varFactory));
                    Add(new EntryT("Entry199", varFactory));
                    // Entry200 is the 201st Add call. 54 more follow it, Entry201 through
                    // Entry254, and 201 + 54 = 255.
                    Add(new EntryT("Entry200", varFactory));
                    Add(new EntryT("Entry201", varFactory));
                    Add(new EntryT("Entry202", varFactory));
                    Add(new EntryT("Entry203", varFactory));
                    Add(new EntryT("Entry204", varFactory));
                    Add(new EntryT("Entry205", varFactory));
                    Add(new EntryT("Entry206", varFactory));
                    Add(new EntryT("Entry207", varFactory));
                    Add(new EntryT("Entry208", varFactory));
                    Add(new EntryT("Entry209", varFactory));
                    Add(new EntryT("Entry210", varFactory));
                    Add(new EntryT("Entry211", varFactory));
                    Add(new EntryT("Entry212", varFactory));
                    Add(new EntryT("Entry213", varFactory));
                    Add(new EntryT("Entry214", varFactory));
                    Add(new EntryT("Entry215", varFactory));
                    Add(new EntryT("Entry216", varFactory));
                    Add(new EntryT("Entry217", varFactory));
                    Add(new EntryT("Entry218", varFactory));
                    Add(new EntryT("Entry219", varFactory));
                    Add(new EntryT("Entry220", varFactory));
                    Add(new EntryT("Entry221", varFactory));
                    Add(new EntryT("Entry222", varFactory));
                    Add(new EntryT("Entry223", varFactory));
                    Add(new EntryT("Entry224", varFactory));
                    Add(new EntryT("Entry225", varFactory));
                    Add(new EntryT("Entry226", varFactory));
                    Add(new EntryT("Entry227", varFactory));
                    Add(new EntryT("Entry228", varFactory));
                    Add(new EntryT("Entry229", varFactory));
                    Add(new EntryT("Entry230", varFactory));
                    Add(new EntryT("Entry231", varFactory));
                    Add(new EntryT("Entry232", varFactory));
                    Add(new EntryT("Entry233", varFactory));
                    Add(new EntryT("Entry234", varFactory));
                    Add(new EntryT("Entry235", varFactory));
                    Add(new EntryT("Entry236", varFactory));
                    Add(new EntryT("Entry237", varFactory));
                    Add(new EntryT("Entry238", varFactory));
                    Add(new EntryT("Entry239", varFactory));
                    Add(new EntryT("Entry240", varFactory));
                    Add(new EntryT("Entry241", varFactory));
                    Add(new EntryT("Entry242", varFactory));
                    Add(new EntryT("Entry243", varFactory));
                    Add(new EntryT("Entry244", varFactory));
                    Add(new EntryT("Entry245", varFactory));
                    Add(new EntryT("Entry246", varFactory));
                    Add(new EntryT("Entry247", varFactory));
                    Add(new EntryT("Entry248", varFactory));
                    Add(new EntryT("Entry249", varFactory));
                    Add(new EntryT("Entry250", varFactory));
                    Add(new EntryT("Entry251", varFactory));
                    Add(new EntryT("Entry252", varFactory));
                    Add(new EntryT("Entry253", varFactory));
                    // Last element. Entry254 is the 255th Add call, so this body appends 255
                    // elements whose suffixes run from 0 to 254, and the largest suffix is always
                    // one less than the count. To change the length, add or remove calls at this
                    // end and keep the suffixes contiguous from 0. Removing a call from the middle
                    // would leave a gap in the names, and the count would no longer be the last
                    // suffix plus one.
                    Add(new EntryT("Entry254", varFactory));
                }
                #endregion ProgramActiveList
            }
        }
    }
    #endregion CMXRC2VarsT
}
