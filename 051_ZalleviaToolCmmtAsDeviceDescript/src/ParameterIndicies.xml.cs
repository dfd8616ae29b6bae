/*
 * Supplies a fixed table of ParameterAddress values as read-only static properties of
 * ParameterAddresses, with one property per address. Each getter passes a type string and four
 * integers to the ParameterAddress constructor and returns the result. Nothing is stored in the
 * class, so every read runs the constructor again. Each property name spells out the four integers
 * in argument order: P0_562_0_80 yields ("BOOL", 0, 562, 0, 80). Callers can therefore pick an
 * address by member name with no runtime lookup. There is no shared state and no required call
 * order, so properties can be read in any sequence.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The string names the value type this address carries, here BOOL. The four integers
        /// follow in the same order as the name, so P0_562_0_80 passes 0, 562, 0, 80. Nothing
        /// checks that the name and the arguments agree, so an edited entry must change both. Every
        /// entry in this class passes 0 as its first integer, and entries run in ascending order of
        /// the second, third and fourth integers.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_80 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 80); } }
        /// <summary>
        /// The type is written with its full namespace on every line because the file has no using
        /// directive. The getter has no setter, so callers cannot assign a different address to
        /// P0_562_0_81; they can only read the value it builds.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_81 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 81); } }
        /// <summary>
        /// The entries from P0_562_0_80 to P0_562_0_119 form one run of 40 BOOL addresses. Within
        /// the run the first three integers stay 0, 562, 0, and only the last integer changes,
        /// counting up by one per line.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_82 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 82); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_83 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 83); } }
        /// <summary>
        /// A getter builds its value on each read, so reading P0_562_0_84 twice gives two
        /// separately constructed values. Whether those two compare equal is decided by
        /// ParameterAddress, not by this class.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_84 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 84); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_85 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 85); } }
        /// <summary>
        /// A member name carries only the four integers and not the type string. Two addresses with
        /// the same integers but different type strings therefore could not both be declared here,
        /// because C# rejects two members with one name.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_86 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 86); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_87 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 87); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_88 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 88); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_89 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 89); } }
        /// <summary>
        /// Worked case: P0_562_0_90 yields ("BOOL", 0, 562, 0, 90). The trailing 90 in the name is
        /// the fifth constructor argument, and the 562 is the third.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_90 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 90); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_91 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 91); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_92 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 92); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_93 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 93); } }
        /// <summary>
        /// The type string is a plain literal. The compiler checks only that it is a string, so a
        /// misspelled type name still builds and reaches ParameterAddress unchanged.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_94 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 94); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_95 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 95); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_96 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 96); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_97 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 97); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_98 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 98); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_99 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 99); } }
        /// <summary>
        /// At this line the name gains a digit. Sorted as text, "P0_562_0_100" comes before
        /// "P0_562_0_80", so text order of member names does not match the numeric order in which
        /// the entries are laid out.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_100 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 100); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_101 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 101); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_102 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 102); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_103 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 103); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_104 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 104); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_105 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 105); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_106 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 106); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_107 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 107); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_108 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 108); } }
        /// <summary>
        /// Mid-run entry; like its neighbours, it differs from P0_562_0_80 only in the final
        /// integer, here 109.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_109 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 109); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_110 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 110); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_111 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 111); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_112 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 112); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_113 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 113); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_114 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 114); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_115 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 115); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_116 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 116); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_117 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 117); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_118 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 118); } }
        /// <summary>
        /// This is the last entry of the run, with final integer 119. The next line moves the
        /// second integer to 571 and resets the last integer to 0.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_562_0_119 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 562, 0, 119); } }
        /// <summary>
        /// From here to the end of the class, every entry passes 0 as its fourth integer. The type
        /// string changes from entry to entry, so each must be read from its own line.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_571_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 571, 0, 0); } }
        /// <summary>
        /// DiagnosisLevel is not a primitive name like UINT32 or BOOL. It still goes through the
        /// same first constructor argument, so ParameterAddress receives both kinds of type string
        /// through one parameter.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_600_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 0, 600, 0, 0); } }
        /// <summary>
        /// Every DiagnosisLevel entry in this class is followed by a DiagnosisOptions entry whose
        /// second integer is one higher. The pairs are 600/601, 612/613, 642/643, 644/645, 646/647,
        /// 648/649, 671/672 and 801/802.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_601_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 0, 601, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_602_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 602, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_603_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 603, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_604_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 604, 0, 0); } }
        /// <summary>
        /// No property here has a second integer from 605 to 609. Code that names such a member
        /// gets a compile error rather than a runtime failure, because each address is reached by
        /// member name.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_610_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 610, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_611_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 611, 0, 0); } }
        /// <summary>
        /// The second DiagnosisLevel/DiagnosisOptions pair, 612 then 613, keeps the one-apart rule
        /// described above.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_612_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 0, 612, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_613_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 0, 613, 0, 0); } }
        /// <summary>
        /// FLOAT32 entries start here. The value 615 stands alone; the next FLOAT32 entries resume
        /// at 650.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_615_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 0, 615, 0, 0); } }
        /// <summary>
        /// This is the only SINT64 entry in the class, yielding ("SINT64", 0, 640, 0, 0).
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_640_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("SINT64", 0, 640, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_641_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 641, 0, 0); } }
        /// <summary>
        /// Three DiagnosisLevel/DiagnosisOptions pairs sit back to back from 642 to 649, so the
        /// second integer rises by one on every line through P0_649_0_0.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_642_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 0, 642, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_643_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 0, 643, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_644_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 0, 644, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_645_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 0, 645, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_646_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 0, 646, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_647_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 0, 647, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_648_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 0, 648, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_649_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 0, 649, 0, 0); } }
        /// <summary>
        /// This starts an unbroken FLOAT32 run of eight entries, with second integers 650 through
        /// 657.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_650_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 0, 650, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_651_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 0, 651, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_652_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 0, 652, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_653_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 0, 653, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_654_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 0, 654, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_655_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 0, 655, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_656_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 0, 656, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_657_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 0, 657, 0, 0); } }
        /// <summary>
        /// These BOOL entries, 658 and 659, end in 0 as the fourth integer, unlike the 562 run,
        /// whose fourth integers range from 80 to 119.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_658_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 658, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_659_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("BOOL", 0, 659, 0, 0); } }
        /// <summary>
        /// This is the only entry whose type string is SwitchingFrequency. It yields
        /// ("SwitchingFrequency", 0, 670, 0, 0).
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_670_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("SwitchingFrequency", 0, 670, 0, 0); } }
        /// <summary>
        /// This pair, 671 then 672, follows SwitchingFrequency directly and keeps the
        /// DiagnosisLevel-then-DiagnosisOptions order.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_671_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 0, 671, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_672_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 0, 672, 0, 0); } }
        /// <summary>
        /// This is the only entry whose type string is MemoryStatus.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_680_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("MemoryStatus", 0, 680, 0, 0); } }
        /// <summary>
        /// From 710 to 717, second integers come in pairs whose third integer is 0 and then 1.
        /// These are the only entries in the class with 1 as the third integer, and both members of
        /// each pair share one type string.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_710_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("CHAR", 0, 710, 0, 0); } }
        /// <summary>
        /// Worked case: P0_710_1_0 yields ("CHAR", 0, 710, 1, 0). Only the third argument differs
        /// from P0_710_0_0 on the line above.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_710_1_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("CHAR", 0, 710, 1, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_711_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("CHAR", 0, 711, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_711_1_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("CHAR", 0, 711, 1, 0); } }
        /// <summary>
        /// This pair keeps the 0/1 third-integer pattern, but its type string is UINT32 rather than
        /// CHAR.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_712_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 712, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_712_1_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 712, 1, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_713_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("CHAR", 0, 713, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_713_1_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("CHAR", 0, 713, 1, 0); } }
        /// <summary>
        /// After 713 the next second integer is 717; no property here has 714 to 716. The 717 pair
        /// again uses UINT32 for both of its entries.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_717_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 717, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_717_1_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 717, 1, 0); } }
        /// <summary>
        /// UINT16 appears in only two entries, 739 and 748, and they bracket the FLOAT32 run that
        /// follows.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_739_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT16", 0, 739, 0, 0); } }
        /// <summary>
        /// This starts a FLOAT32 run of eight entries with second integers 740 through 747.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_740_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 0, 740, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_741_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 0, 741, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_742_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 0, 742, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_743_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 0, 743, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_744_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 0, 744, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_745_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 0, 745, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_746_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 0, 746, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_747_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 0, 747, 0, 0); } }
        /// <summary>
        /// This is the second and last UINT16 entry. It closes the 739 to 748 group.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_748_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT16", 0, 748, 0, 0); } }
        /// <summary>
        /// These CHAR entries at 790 and 791 have third integer 0 and no partner with 1, unlike the
        /// CHAR pairs at 710, 711 and 713.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_790_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("CHAR", 0, 790, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_791_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("CHAR", 0, 791, 0, 0); } }
        /// <summary>
        /// UINT32 at 800 is followed by the last DiagnosisLevel/DiagnosisOptions pair.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_800_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 800, 0, 0); } }
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_801_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 0, 801, 0, 0); } }
        /// <summary>
        /// This is the last entry, with the highest second integer, 802. An address with a higher
        /// second integer goes after it to keep the ascending order.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P0_802_0_0 { get { return new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 0, 802, 0, 0); } }
    }
}
