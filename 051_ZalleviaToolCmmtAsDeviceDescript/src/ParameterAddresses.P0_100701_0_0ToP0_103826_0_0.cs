/*
 * Supplies a fixed table of ParameterAddress values as static read-only properties, each pairing a
 * type name string with four integers. Every property is expression-bodied, so each read runs the
 * constructor again rather than returning a stored object, and no state is shared between reads or
 * between properties. Each property name is "P" followed by the four integer arguments in order,
 * joined by underscores. The first integer is 0 in every entry here. Callers need no setup and no
 * particular order of access.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription;

public static partial class ParameterAddresses
{
    /// <summary>
    /// This line sets the pattern for every entry: the type string comes first and the integers
    /// follow the property name in order, so P0_100701_0_0 passes 0, 100701, 0, 0. Because the
    /// property uses =&gt; rather than an initializer, a new ParameterAddress is built on each
    /// read, so code comparing two reads depends on whatever equality ParameterAddress defines.
    /// </summary>
    public static ParameterAddress P0_100701_0_0 => new ParameterAddress("UINT32", 0, 100701, 0, 0);
    public static ParameterAddress P0_100702_0_0 => new ParameterAddress("UINT32", 0, 100702, 0, 0);
    /// <summary>
    /// The type string is not limited to primitive names such as UINT32; entries like this one pass
    /// a named type, and the string goes to the constructor as written.
    /// </summary>
    public static ParameterAddress P0_100703_0_0 => new ParameterAddress("DiagnosisLevel", 0, 100703, 0, 0);
    public static ParameterAddress P0_100704_0_0 => new ParameterAddress("DiagnosisOptions", 0, 100704, 0, 0);
    /// <summary>
    /// SINT16 here and CHAR on the next line each appear in only one entry of this file.
    /// </summary>
    public static ParameterAddress P0_100705_0_0 => new ParameterAddress("SINT16", 0, 100705, 0, 0);
    public static ParameterAddress P0_100706_0_0 => new ParameterAddress("CHAR", 0, 100706, 0, 0);
    public static ParameterAddress P0_100707_0_0 => new ParameterAddress("DiagnosisLevel", 0, 100707, 0, 0);
    public static ParameterAddress P0_100708_0_0 => new ParameterAddress("DiagnosisOptions", 0, 100708, 0, 0);
    public static ParameterAddress P0_100709_0_0 => new ParameterAddress("DiagnosisLevel", 0, 100709, 0, 0);
    public static ParameterAddress P0_100710_0_0 => new ParameterAddress("DiagnosisOptions", 0, 100710, 0, 0);
    public static ParameterAddress P0_100711_0_0 => new ParameterAddress("FLOAT32", 0, 100711, 0, 0);
    /// <summary>
    /// From here through 101412 the numbers come in pairs that differ only in the fourth argument,
    /// 0 then 1, and both members of a pair share the same type string. For example, P0_101400_1_0
    /// yields ("FLOAT32", 0, 101400, 1, 0).
    /// </summary>
    public static ParameterAddress P0_101400_0_0 => new ParameterAddress("FLOAT32", 0, 101400, 0, 0);
    public static ParameterAddress P0_101400_1_0 => new ParameterAddress("FLOAT32", 0, 101400, 1, 0);
    public static ParameterAddress P0_101401_0_0 => new ParameterAddress("FLOAT32", 0, 101401, 0, 0);
    public static ParameterAddress P0_101401_1_0 => new ParameterAddress("FLOAT32", 0, 101401, 1, 0);
    public static ParameterAddress P0_101402_0_0 => new ParameterAddress("FLOAT32", 0, 101402, 0, 0);
    public static ParameterAddress P0_101402_1_0 => new ParameterAddress("FLOAT32", 0, 101402, 1, 0);
    public static ParameterAddress P0_101403_0_0 => new ParameterAddress("BOOL", 0, 101403, 0, 0);
    public static ParameterAddress P0_101403_1_0 => new ParameterAddress("BOOL", 0, 101403, 1, 0);
    /// <summary>
    /// MonitorStatus occurs only in the 101404 and 101405 pairs.
    /// </summary>
    public static ParameterAddress P0_101404_0_0 => new ParameterAddress("MonitorStatus", 0, 101404, 0, 0);
    public static ParameterAddress P0_101404_1_0 => new ParameterAddress("MonitorStatus", 0, 101404, 1, 0);
    public static ParameterAddress P0_101405_0_0 => new ParameterAddress("MonitorStatus", 0, 101405, 0, 0);
    public static ParameterAddress P0_101405_1_0 => new ParameterAddress("MonitorStatus", 0, 101405, 1, 0);
    public static ParameterAddress P0_101406_0_0 => new ParameterAddress("FLOAT32", 0, 101406, 0, 0);
    public static ParameterAddress P0_101406_1_0 => new ParameterAddress("FLOAT32", 0, 101406, 1, 0);
    public static ParameterAddress P0_101407_0_0 => new ParameterAddress("BOOL", 0, 101407, 0, 0);
    public static ParameterAddress P0_101407_1_0 => new ParameterAddress("BOOL", 0, 101407, 1, 0);
    public static ParameterAddress P0_101408_0_0 => new ParameterAddress("DiagnosisLevel", 0, 101408, 0, 0);
    public static ParameterAddress P0_101408_1_0 => new ParameterAddress("DiagnosisLevel", 0, 101408, 1, 0);
    public static ParameterAddress P0_101409_0_0 => new ParameterAddress("DiagnosisOptions", 0, 101409, 0, 0);
    public static ParameterAddress P0_101409_1_0 => new ParameterAddress("DiagnosisOptions", 0, 101409, 1, 0);
    public static ParameterAddress P0_101410_0_0 => new ParameterAddress("FLOAT32", 0, 101410, 0, 0);
    public static ParameterAddress P0_101410_1_0 => new ParameterAddress("FLOAT32", 0, 101410, 1, 0);
    public static ParameterAddress P0_101411_0_0 => new ParameterAddress("DiagnosisLevel", 0, 101411, 0, 0);
    public static ParameterAddress P0_101411_1_0 => new ParameterAddress("DiagnosisLevel", 0, 101411, 1, 0);
    public static ParameterAddress P0_101412_0_0 => new ParameterAddress("DiagnosisOptions", 0, 101412, 0, 0);
    public static ParameterAddress P0_101412_1_0 => new ParameterAddress("DiagnosisOptions", 0, 101412, 1, 0);
    /// <summary>
    /// The 1031xx entries have a single address each, and the last two arguments are always 0.
    /// </summary>
    public static ParameterAddress P0_103100_0_0 => new ParameterAddress("UINT16", 0, 103100, 0, 0);
    public static ParameterAddress P0_103101_0_0 => new ParameterAddress("UINT32", 0, 103101, 0, 0);
    public static ParameterAddress P0_103102_0_0 => new ParameterAddress("UINT16", 0, 103102, 0, 0);
    public static ParameterAddress P0_103103_0_0 => new ParameterAddress("UINT16", 0, 103103, 0, 0);
    public static ParameterAddress P0_103104_0_0 => new ParameterAddress("UINT32", 0, 103104, 0, 0);
    public static ParameterAddress P0_103105_0_0 => new ParameterAddress("UINT16", 0, 103105, 0, 0);
    /// <summary>
    /// DiagnosisTriggerEvent is used here, at 103107 on the next line, and again at 103308.
    /// </summary>
    public static ParameterAddress P0_103106_0_0 => new ParameterAddress("DiagnosisTriggerEvent", 0, 103106, 0, 0);
    public static ParameterAddress P0_103107_0_0 => new ParameterAddress("DiagnosisTriggerEvent", 0, 103107, 0, 0);
    /// <summary>
    /// The numbers 103300 through 103304 form runs of four that vary only the last argument, from 0
    /// to 3, while the fourth stays 0. This is the reverse of the 1014xx pairs, where the fourth
    /// argument changes instead. Within each run the type string stays the same.
    /// </summary>
    public static ParameterAddress P0_103300_0_0 => new ParameterAddress("UINT16", 0, 103300, 0, 0);
    public static ParameterAddress P0_103300_0_1 => new ParameterAddress("UINT16", 0, 103300, 0, 1);
    public static ParameterAddress P0_103300_0_2 => new ParameterAddress("UINT16", 0, 103300, 0, 2);
    public static ParameterAddress P0_103300_0_3 => new ParameterAddress("UINT16", 0, 103300, 0, 3);
    public static ParameterAddress P0_103301_0_0 => new ParameterAddress("UINT32", 0, 103301, 0, 0);
    public static ParameterAddress P0_103301_0_1 => new ParameterAddress("UINT32", 0, 103301, 0, 1);
    public static ParameterAddress P0_103301_0_2 => new ParameterAddress("UINT32", 0, 103301, 0, 2);
    public static ParameterAddress P0_103301_0_3 => new ParameterAddress("UINT32", 0, 103301, 0, 3);
    public static ParameterAddress P0_103302_0_0 => new ParameterAddress("UINT16", 0, 103302, 0, 0);
    public static ParameterAddress P0_103302_0_1 => new ParameterAddress("UINT16", 0, 103302, 0, 1);
    public static ParameterAddress P0_103302_0_2 => new ParameterAddress("UINT16", 0, 103302, 0, 2);
    public static ParameterAddress P0_103302_0_3 => new ParameterAddress("UINT16", 0, 103302, 0, 3);
    public static ParameterAddress P0_103303_0_0 => new ParameterAddress("DiagnosisLevel", 0, 103303, 0, 0);
    public static ParameterAddress P0_103303_0_1 => new ParameterAddress("DiagnosisLevel", 0, 103303, 0, 1);
    public static ParameterAddress P0_103303_0_2 => new ParameterAddress("DiagnosisLevel", 0, 103303, 0, 2);
    public static ParameterAddress P0_103303_0_3 => new ParameterAddress("DiagnosisLevel", 0, 103303, 0, 3);
    public static ParameterAddress P0_103304_0_0 => new ParameterAddress("DiagnosisOptions", 0, 103304, 0, 0);
    public static ParameterAddress P0_103304_0_1 => new ParameterAddress("DiagnosisOptions", 0, 103304, 0, 1);
    public static ParameterAddress P0_103304_0_2 => new ParameterAddress("DiagnosisOptions", 0, 103304, 0, 2);
    public static ParameterAddress P0_103304_0_3 => new ParameterAddress("DiagnosisOptions", 0, 103304, 0, 3);
    /// <summary>
    /// From 103305 onward the entries go back to single addresses, with zeros in the last two
    /// places.
    /// </summary>
    public static ParameterAddress P0_103305_0_0 => new ParameterAddress("UINT32", 0, 103305, 0, 0);
    public static ParameterAddress P0_103306_0_0 => new ParameterAddress("BOOL", 0, 103306, 0, 0);
    public static ParameterAddress P0_103307_0_0 => new ParameterAddress("FLOAT32", 0, 103307, 0, 0);
    public static ParameterAddress P0_103308_0_0 => new ParameterAddress("DiagnosisTriggerEvent", 0, 103308, 0, 0);
    public static ParameterAddress P0_103309_0_0 => new ParameterAddress("BOOL", 0, 103309, 0, 0);
    /// <summary>
    /// After the 1014xx block, 103401 is the only number given a second address through the fourth
    /// argument.
    /// </summary>
    public static ParameterAddress P0_103401_0_0 => new ParameterAddress("UINT32", 0, 103401, 0, 0);
    public static ParameterAddress P0_103401_1_0 => new ParameterAddress("UINT32", 0, 103401, 1, 0);
    /// <summary>
    /// The 1038xx block holds only single addresses and mixes primitive type strings with named
    /// ones.
    /// </summary>
    public static ParameterAddress P0_103800_0_0 => new ParameterAddress("UINT32", 0, 103800, 0, 0);
    public static ParameterAddress P0_103801_0_0 => new ParameterAddress("SINT32", 0, 103801, 0, 0);
    /// <summary>
    /// SINT64 is used by this entry alone in the file.
    /// </summary>
    public static ParameterAddress P0_103802_0_0 => new ParameterAddress("SINT64", 0, 103802, 0, 0);
    public static ParameterAddress P0_103803_0_0 => new ParameterAddress("UINT32", 0, 103803, 0, 0);
    public static ParameterAddress P0_103804_0_0 => new ParameterAddress("UINT32", 0, 103804, 0, 0);
    public static ParameterAddress P0_103805_0_0 => new ParameterAddress("BOOL", 0, 103805, 0, 0);
    public static ParameterAddress P0_103806_0_0 => new ParameterAddress("FLOAT32", 0, 103806, 0, 0);
    public static ParameterAddress P0_103807_0_0 => new ParameterAddress("FLOAT32", 0, 103807, 0, 0);
    /// <summary>
    /// DiagnosisLevel and DiagnosisOptions recur on neighbouring numbers throughout the file, with
    /// Level on one number and Options on the next, as with 103808 and 103809 here.
    /// </summary>
    public static ParameterAddress P0_103808_0_0 => new ParameterAddress("DiagnosisLevel", 0, 103808, 0, 0);
    public static ParameterAddress P0_103809_0_0 => new ParameterAddress("DiagnosisOptions", 0, 103809, 0, 0);
    public static ParameterAddress P0_103810_0_0 => new ParameterAddress("UINT32", 0, 103810, 0, 0);
    public static ParameterAddress P0_103811_0_0 => new ParameterAddress("FLOAT32", 0, 103811, 0, 0);
    public static ParameterAddress P0_103812_0_0 => new ParameterAddress("UINT32", 0, 103812, 0, 0);
    public static ParameterAddress P0_103815_0_0 => new ParameterAddress("FLOAT32", 0, 103815, 0, 0);
    public static ParameterAddress P0_103816_0_0 => new ParameterAddress("UINT32", 0, 103816, 0, 0);
    /// <summary>
    /// EncoderStates occurs in no other entry of this file.
    /// </summary>
    public static ParameterAddress P0_103817_0_0 => new ParameterAddress("EncoderStates", 0, 103817, 0, 0);
    public static ParameterAddress P0_103818_0_0 => new ParameterAddress("BOOL", 0, 103818, 0, 0);
    public static ParameterAddress P0_103819_0_0 => new ParameterAddress("DiagnosisLevel", 0, 103819, 0, 0);
    public static ParameterAddress P0_103820_0_0 => new ParameterAddress("DiagnosisOptions", 0, 103820, 0, 0);
    public static ParameterAddress P0_103821_0_0 => new ParameterAddress("DiagnosisLevel", 0, 103821, 0, 0);
    public static ParameterAddress P0_103822_0_0 => new ParameterAddress("DiagnosisOptions", 0, 103822, 0, 0);
    public static ParameterAddress P0_103823_0_0 => new ParameterAddress("DiagnosisLevel", 0, 103823, 0, 0);
    public static ParameterAddress P0_103824_0_0 => new ParameterAddress("DiagnosisOptions", 0, 103824, 0, 0);
    public static ParameterAddress P0_103825_0_0 => new ParameterAddress("BOOL", 0, 103825, 0, 0);
    /// <summary>
    /// The file ends with two BOOL entries on consecutive numbers. As in every entry above, the
    /// digits in the property name and the literal arguments must be kept in step by hand, because
    /// the compiler does not tie the name to the values.
    /// </summary>
    public static ParameterAddress P0_103826_0_0 => new ParameterAddress("BOOL", 0, 103826, 0, 0);
}
