/*
 * Builds one array variable in the runtime branch of the CMXR C2 variable tree, and fills it with
 * a fixed set of EntryT elements when it is constructed. The constructor hands the GenBaseArrayVar
 * base the array's name plus a separate EntryT named "Entry". It then sets DefaultSaveData, calls
 * BeginInit on the inherited TemplateMember, and adds 255 elements, Entry0 through Entry254, in
 * ascending order. Every EntryT, the "Entry" one included, is created from the single
 * VariantFactory passed in, so all 256 share that factory. Nothing in this file touches the
 * elements after they are added.
 */
using System;
using System.Collections;
using System.ComponentModel;

using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.PLCScan;
using Zallevia.Common;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    /// <summary>
    ///Varaiables for the PLugIn
    /// </summary>
    [TypeConverter(typeof(VariableWrapper))]
    public partial class CMXRC2VarsT : DrivesVarsT, ICMXRC2VarsT
    {
        ///<summary>
        /// This struct contaion some additional Runtime data which will be used
        /// during runtime but will be loaded from the controller.
        ///</summary>
        ///
        [TypeConverter(typeof(VariableWrapper))]
        public partial class RuntimeT : GenBaseComplexVar, CMXRC2VarsT.IRuntimeT
        {
            #region MVC 4.x variables
            #region ProgramIndexProfibusT

            [Serializable]
            [TypeConverter(typeof(VariableWrapper))]
            public partial class ProgramIndexProfibusT : GenBaseArrayVar, CMXRC2VarsT.RuntimeT.IProgramIndexProfibusT, IEnumerable
            {
                #region C'tors

                /// <summary>
                /// The base call runs before the body, so the EntryT named "Entry" is built before
                /// any numbered entry. It is its own instance and is not one of the 255 Add calls
                /// below, so it does not count toward the numbered elements. The name argument is
                /// passed to the base unchanged. varFactory is used once for that EntryT and once
                /// for each numbered entry: 1 + 255 = 256 EntryT constructions per
                /// ProgramIndexProfibusT.
                /// </summary>
                public ProgramIndexProfibusT(string name, VariantFactory varFactory)
                    : base(name, (Variable) new EntryT("Entry", varFactory))
                {
                    // Assigned first in the body, before BeginInit and before any Add.
                    // DefaultSaveData therefore already holds true while each entry is added, and
                    // every instance built through this constructor leaves it true unless later
                    // code changes it.
                    DefaultSaveData = true;
                    // BeginInit is called exactly once per construction, on the inherited
                    // TemplateMember, and before the first Add. All 255 numbered entries are
                    // therefore added after this call.
                    TemplateMember.BeginInit();

                    // Entry0 is the first of 255 Add calls. Each call constructs its own EntryT
                    // from varFactory and passes it as Variable, the same cast used for the
                    // "Entry" instance in the base call. The numeric suffix is always one less
                    // than the element's place in the call order, so Entry0 is added first and
                    // Entry4 fifth.
                    Add((Variable) new EntryT("Entry0", varFactory));
                    Add((Variable) new EntryT("Entry1", varFactory));
                    Add((Variable) new EntryT("Entry2", varFactory));
                    Add((Variable) new EntryT("Entry3", varFactory));
                    Add((Variable) new EntryT("Entry4", varFactory));
                    // Entry5 is the sixth call, with Entry0 to Entry4 before it. If a call were
                    // removed from this run, every later suffix would sit one place earlier than
                    // its number says, because nothing recomputes the names.
                    Add((Variable) new EntryT("Entry5", varFactory));
                    Add((Variable) new EntryT("Entry6", varFactory));
                    Add((Variable) new EntryT("Entry7", varFactory));
                    Add((Variable) new EntryT("Entry8", varFactory));
                    Add((Variable) new EntryT("Entry9", varFactory));
                    // Entry10 is the first two-digit suffix and the eleventh call. The names are
                    // literal strings, not text formatted from a loop counter, so name and
                    // position stay in step only because the calls are written in this order.
                    Add((Variable) new EntryT("Entry10", varFactory));
                    Add((Variable) new EntryT("Entry11", varFactory));
                    Add((Variable) new EntryT("Entry12", varFactory));
                    Add((Variable) new EntryT("Entry13", varFactory));
                    Add((Variable) new EntryT("Entry14", varFactory));
                    Add((Variable) new EntryT("Entry15", varFactory));
                    Add((Variable) new EntryT("Entry16", varFactory));
                    Add((Variable) new EntryT("Entry17", varFactory));
                    Add((Variable) new EntryT("Entry18", varFactory));
                    Add((Variable) new EntryT("Entry19", varFactory));
                    // Entry20 is the 21st call, with 20 elements (Entry0 to Entry19) added before
                    // it and 234 after it: 255 - 21 = 234.
                    Add((Variable) new EntryT("Entry20", varFactory));
                    Add((Variable) new EntryT("Entry21", varFactory));
                    Add((Variable) new EntryT("Entry22", varFactory));
                    Add((Variable) new EntryT("Entry23", varFactory));
                    Add((Variable) new EntryT("Entry24", varFactory));
                    Add((Variable) new EntryT("Entry25", varFactory));
                    Add((Variable) new EntryT("Entry26", varFactory));
                    Add((Variable) new EntryT("Entry27", varFactory));
                    Add((Variable) new EntryT("Entry28", varFactory));
                    Add((Variable) new EntryT("Entry29", varFactory));
                    Add((Variable) new EntryT("Entry30", varFactory));
                    Add((Variable) new EntryT("Entry31", varFactory));
                    // Entry32 is the 33rd call. The 32 entries Entry0 to Entry31 precede it,
                    // matching the rule that a suffix equals the number of entries added before
                    // it.
                    Add((Variable) new EntryT("Entry32", varFactory));
                    Add((Variable) new EntryT("Entry33", varFactory));
                    Add((Variable) new EntryT("Entry34", varFactory));
                    Add((Variable) new EntryT("Entry35", varFactory));
                    Add((Variable) new EntryT("Entry36", varFactory));
                    Add((Variable) new EntryT("Entry37", varFactory));
                    Add((Variable) new EntryT("Entry38", varFactory));
                    Add((Variable) new EntryT("Entry39", varFactory));
                    Add((Variable) new EntryT("Entry40", varFactory));
                    Add((Variable) new EntryT("Entry41", varFactory));
                    Add((Variable) new EntryT("Entry42", varFactory));
                    Add((Variable) new EntryT("Entry43", varFactory));
                    Add((Variable) new EntryT("Entry44", varFactory));
                    Add((Variable) new EntryT("Entry45", varFactory));
                    Add((Variable) new EntryT("Entry46", varFactory));
                    Add((Variable) new EntryT("Entry47", varFactory));
                    Add((Variable) new EntryT("Entry48", varFactory));
                    Add((Variable) new EntryT("Entry49", varFactory));
                    // Entry50 is the 51st call, with 204 calls after it (Entry51 to Entry254): 255
                    // - 51 = 204.
                    Add((Variable) new EntryT("Entry50", varFactory));
                    Add((Variable) new EntryT("Entry51", varFactory));
                    Add((Variable) new EntryT("Entry52", varFactory));
                    Add((Variable) new EntryT("Entry53", varFactory));
                    Add((Variable) new EntryT("Entry54", varFactory));
                    Add((Variable) new EntryT("Entry55", varFactory));
                    Add((Variable) new EntryT("Entry56", varFactory));
                    Add((Variable) new EntryT("Entry57", varFactory));
                    Add((Variable) new EntryT("Entry58", varFactory));
                    Add((Variable) new EntryT("Entry59", varFactory));
                    Add((Variable) new EntryT("Entry60", varFactory));
                    Add((Variable) new EntryT("Entry61", varFactory));
                    Add((Variable) new EntryT("Entry62", varFactory));
                    Add((Variable) new EntryT("Entry63", varFactory));
                    // Entry64 is the 65th call, with Entry0 to Entry63 (64 elements) already added
                    // when it runs.
                    Add((Variable) new EntryT("Entry64", varFactory));
                    Add((Variable) new EntryT("Entry65", varFactory));
                    Add((Variable) new EntryT("Entry66", varFactory));
                    Add((Variable) new EntryT("Entry67", varFactory));
                    Add((Variable) new EntryT("Entry68", varFactory));
                    Add((Variable) new EntryT("Entry69", varFactory));
                    Add((Variable) new EntryT("Entry70", varFactory));
                    Add((Variable) new EntryT("Entry71", varFactory));
                    Add((Variable) new EntryT("Entry72", varFactory));
                    Add((Variable) new EntryT("Entry73", varFactory));
                    Add((Variable) new EntryT("Entry74", varFactory));
                    Add((Variable) new EntryT("Entry75", varFactory));
                    Add((Variable) new EntryT("Entry76", varFactory));
                    Add((Variable) new EntryT("Entry77", varFactory));
                    Add((Variable) new EntryT("Entry78", varFactory));
                    Add((Variable) new EntryT("Entry79", varFactory));
                    // Entry80 is the 81st call. Like every other numbered entry, it is built from
                    // the same varFactory as the template and its neighbours.
                    Add((Variable) new EntryT("Entry80", varFactory));
                    Add((Variable) new EntryT("Entry81", varFactory));
                    Add((Variable) new EntryT("Entry82", varFactory));
                    Add((Variable) new EntryT("Entry83", varFactory));
                    Add((Variable) new EntryT("Entry84", varFactory));
                    Add((Variable) new EntryT("Entry85", varFactory));
                    Add((Variable) new EntryT("Entry86", varFactory));
                    Add((Variable) new EntryT("Entry87", varFactory));
                    Add((Variable) new EntryT("Entry88", varFactory));
                    Add((Variable) new EntryT("Entry89", varFactory));
                    Add((Variable) new EntryT("Entry90", varFactory));
                    Add((Variable) new EntryT("Entry91", varFactory));
                    Add((Variable) new EntryT("Entry92", varFactory));
                    Add((Variable) new EntryT("Entry93", varFactory));
                    Add((Variable) new EntryT("Entry94", varFactory));
                    Add((Variable) new EntryT("Entry95", varFactory));
                    Add((Variable) new EntryT("Entry96", varFactory));
                    Add((Variable) new EntryT("Entry97", varFactory));
                    Add((Variable) new EntryT("Entry98", varFactory));
                    Add((Variable) new EntryT("Entry99", varFactory));
                    // Entry100 is the first three-digit suffix and the 101st call. The 154 calls
                    // that follow it run up to Entry254: 255 - 101 = 154.
                    Add((Variable) new EntryT("Entry100", varFactory));
                    Add((Variable) new EntryT("Entry101", varFactory));
                    Add((Variable) new EntryT("Entry102", varFactory));
                    Add((Variable) new EntryT("Entry103", varFactory));
                    Add((Variable) new EntryT("Entry104", varFactory));
                    Add((Variable) new EntryT("Entry105", varFactory));
                    Add((Variable) new EntryT("Entry106", varFactory));
                    Add((Variable) new EntryT("Entry107", varFactory));
                    Add((Variable) new EntryT("Entry108", varFactory));
                    Add((Variable) new EntryT("Entry109", varFactory));
                    Add((Variable) new EntryT("Entry110", varFactory));
                    Add((Variable) new EntryT("Entry111", varFactory));
                    Add((Variable) new EntryT("Entry112", varFactory));
                    Add((Variable) new EntryT("Entry113", varFactory));
                    Add((Variable) new EntryT("Entry114", varFactory));
                    Add((Variable) new EntryT("Entry115", varFactory));
                    Add((Variable) new EntryT("Entry116", varFactory));
                    Add((Variable) new EntryT("Entry117", varFactory));
                    Add((Variable) new EntryT("Entry118", varFactory));
                    Add((Variable) new EntryT("Entry119", varFactory));
                    Add((Variable) new EntryT("Entry120", varFactory));
                    Add((Variable) new EntryT("Entry121", varFactory));
                    Add((Variable) new EntryT("Entry122", varFactory));
                    Add((Variable) new EntryT("Entry123", varFactory));
                    Add((Variable) new EntryT("Entry124", varFactory));
                    Add((Variable) new EntryT("Entry125", varFactory));
                    Add((Variable) new EntryT("Entry126", varFactory));
                    // Entry127 is the middle element of the 255, the 128th call. It has 127
                    // entries before it (Entry0 to Entry126) and 127 after it (Entry128 to
                    // Entry254).
                    Add((Variable) new EntryT("Entry127", varFactory));
                    Add((Variable) new EntryT("Entry128", varFactory));
                    Add((Variable) new EntryT("Entry129", varFactory));
                    Add((Variable) new EntryT("Entry130", varFactory));
                    Add((Variable) new EntryT("Entry131", varFactory));
                    Add((Variable) new EntryT("Entry132", varFactory));
                    Add((Variable) new EntryT("Entry133", varFactory));
                    Add((Variable) new EntryT("Entry134", varFactory));
                    Add((Variable) new EntryT("Entry135", varFactory));
                    Add((Variable) new EntryT("Entry136", varFactory));
                    Add((Variable) new EntryT("Entry137", varFactory));
                    Add((Variable) new EntryT("Entry138", varFactory));
                    Add((Variable) new EntryT("Entry139", varFactory));
                    Add((Variable) new EntryT("Entry140", varFactory));
                    Add((Variable) new EntryT("Entry141", varFactory));
                    Add((Variable) new EntryT("Entry142", varFactory));
                    Add((Variable) new EntryT("Entry143", varFactory));
                    Add((Variable) new EntryT("Entry144", varFactory));
                    Add((Variable) new EntryT("Entry145", varFactory));
                    Add((Variable) new EntryT("Entry146", varFactory));
                    Add((Variable) new EntryT("Entry147", varFactory));
                    Add((Variable) new EntryT("Entry148", varFactory));
                    Add((Variable) new EntryT("Entry149", varFactory));
                    // Entry150 is the 151st call, with 104 entries still to come: 255 - 151 = 104.
                    Add((Variable) new EntryT("Entry150", varFactory));
                    Add((Variable) new EntryT("Entry151", varFactory));
                    Add((Variable) new EntryT("Entry152", varFactory));
                    Add((Variable) new EntryT("Entry153", varFactory));
                    Add((Variable) new EntryT("Entry154", varFactory));
                    Add((Variable) new EntryT("Entry155", varFactory));
                    Add((Variable) new EntryT("Entry156", varFactory));
                    Add((Variable) new EntryT("Entry157", varFactory));
                    Add((Variable) new EntryT("Entry158", varFactory));
                    Add((Variable) new EntryT("Entry159", varFactory));
                    Add((Variable) new EntryT("Entry160", varFactory));
                    Add((Variable) new EntryT("Entry161", varFactory));
                    Add((Variable) new EntryT("Entry162", varFactory));
                    Add((Variable) new EntryT("Entry163", varFactory));
                    Add((Variable) new EntryT("Entry164", varFactory));
                    Add((Variable) new EntryT("Entry165", varFactory));
                    Add((Variable) new EntryT("Entry166", varFactory));
                    Add((Variable) new EntryT("Entry167", varFactory));
                    Add((Variable) new EntryT("Entry168", varFactory));
                    Add((Variable) new EntryT("Entry169", varFactory));
                    Add((Variable) new EntryT("Entry170", varFactory));
                    Add((Variable) new EntryT("Entry171", varFactory));
                    Add((Variable) new EntryT("Entry172", varFactory));
                    Add((Variable) new EntryT("Entry173", varFactory));
                    Add((Variable) new EntryT("Entry174", varFactory));
                    Add((Variable) new EntryT("Entry175", varFactory));
                    Add((Variable) new EntryT("Entry176", varFactory));
                    Add((Variable) new EntryT("Entry177", varFactory));
                    Add((Variable) new EntryT("Entry178", varFactory));
                    Add((Variable) new EntryT("Entry179", varFactory));
                    // Entry180 is the 181st call. The suffix again equals the count of entries
                    // before it, which is 180.
                    Add((Variable) new EntryT("Entry180", varFactory));
                    Add((Variable) new EntryT("Entry181", varFactory));
                    Add((Variable) new EntryT("Entry182", varFactory));
                    Add((Variable) new EntryT("Entry183", varFactory));
                    Add((Variable) new EntryT("Entry184", varFactory));
                    Add((Variable) new EntryT("Entry185", varFactory));
                    Add((Variable) new EntryT("Entry186", varFactory));
                    Add((Variable) new EntryT("Entry187", varFactory));
                    Add((Variable) new EntryT("Entry188", varFactory));
                    Add((Variable) new EntryT("Entry189", varFactory));
                    Add((Variable) new EntryT("Entry190", varFactory));
                    Add((Variable) new EntryT("Entry191", varFactory));
                    Add((Variable) new EntryT("Entry192", varFactory));
                    Add((Variable) new EntryT("Entry193", varFactory));
                    Add((Variable) new EntryT("Entry194", varFactory));
                    Add((Variable) new EntryT("Entry195", varFactory));
                    Add((Variable) new EntryT("Entry196", varFactory));
                    Add((Variable) new EntryT("Entry197", varFactory));
                    Add((Variable) new EntryT("Entry198", varFactory));
                    Add((Variable) new EntryT("Entry199", varFactory));
                    // Entry200 is the 201st call. The 54 entries Entry201 to Entry254 follow it,
                    // since 254 - 200 = 54.
                    Add((Variable) new EntryT("Entry200", varFactory));
                    Add((Variable) new EntryT("Entry201", varFactory));
                    Add((Variable) new EntryT("Entry202", varFactory));
                    Add((Variable) new EntryT("Entry203", varFactory));
                    Add((Variable) new EntryT("Entry204", varFactory));
                    Add((Variable) new EntryT("Entry205", varFactory));
                    Add((Variable) new EntryT("Entry206", varFactory));
                    Add((Variable) new EntryT("Entry207", varFactory));
                    Add((Variable) new EntryT("Entry208", varFactory));
                    Add((Variable) new EntryT("Entry209", varFactory));
                    Add((Variable) new EntryT("Entry210", varFactory));
                    Add((Variable) new EntryT("Entry211", varFactory));
                    Add((Variable) new EntryT("Entry212", varFactory));
                    Add((Variable) new EntryT("Entry213", varFactory));
                    Add((Variable) new EntryT("Entry214", varFactory));
                    Add((Variable) new EntryT("Entry215", varFactory));
                    Add((Variable) new EntryT("Entry216", varFactory));
                    Add((Variable) new EntryT("Entry217", varFactory));
                    Add((Variable) new EntryT("Entry218", varFactory));
                    Add((Variable) new EntryT("Entry219", varFactory));
                    Add((Variable) new EntryT("Entry220", varFactory));
                    Add((Variable) new EntryT("Entry221", varFactory));
                    Add((Variable) new EntryT("Entry222", varFactory));
                    Add((Variable) new EntryT("Entry223", varFactory));
                    // Entry224 is the 225th call, leaving 30 more: 255 - 225 = 30.
                    Add((Variable) new EntryT("Entry224", varFactory));
                    Add((Variable) new EntryT("Entry225", varFactory));
                    Add((Variable) new EntryT("Entry226", varFactory));
                    Add((Variable) new EntryT("Entry227", varFactory));
                    Add((Variable) new EntryT("Entry228", varFactory));
                    Add((Variable) new EntryT("Entry229", varFactory));
                    Add((Variable) new EntryT("Entry230", varFactory));
                    Add((Variable) new EntryT("Entry231", varFactory));
                    Add((Variable) new EntryT("Entry232", varFactory));
                    Add((Variable) new EntryT("Entry233", varFactory));
                    Add((Variable) new EntryT("Entry234", varFactory));
                    Add((Variable) new EntryT("Entry235", varFactory));
                    Add((Variable) new EntryT("Entry236", varFactory));
                    Add((Variable) new EntryT("Entry237", varFactory));
                    Add((Variable) new EntryT("Entry238", varFactory));
                    Add((Variable) new EntryT("Entry239", varFactory));
                    // Entry240 is the 241st call, with 14 entries after it (Entry241 to Entry254).
                    Add((Variable) new EntryT("Entry240", varFactory));
                    Add((Variable) new EntryT("Entry241", varFactory));
                    Add((Variable) new EntryT("Entry242", varFactory));
                    Add((Variable) new EntryT("Entry243", varFactory));
                    Add((Variable) new EntryT("Entry244", varFactory));
                    Add((Variable) new EntryT("Entry245", varFactory));
                    Add((Variable) new EntryT("Entry246", varFactory));
                    Add((Variable) new EntryT("Entry247", varFactory));
                    Add((Variable) new EntryT("Entry248", varFactory));
                    Add((Variable) new EntryT("Entry249", varFactory));
                    Add((Variable) new EntryT("Entry250", varFactory));
                    Add((Variable) new EntryT("Entry251", varFactory));
                    Add((Variable) new EntryT("Entry252", varFactory));
                    Add((Variable) new EntryT("Entry253", varFactory));
                    // Entry254 is the last and 255th call, and the constructor returns right after
                    // it. Every ProgramIndexProfibusT therefore finishes construction with exactly
                    // these 255 numbered entries added, plus the separate "Entry" instance given
                    // to the base. To change the count, add or remove calls here and keep the
                    // suffixes contiguous from zero, so that each suffix still equals its place in
                    // the call order minus one.
                    Add((Variable) new EntryT("Entry254", varFactory));
                }

                #endregion
        }

            #endregion
            #endregion
        }
    }
}
