/*
 * Supplies a fixed set of ParameterAddress values as static read-only properties, one per address,
 * so callers can name an address in code instead of passing five separate arguments. Every getter
 * builds a ParameterAddress from the string "CHAR", the constant 0 in the first and fourth numeric
 * positions, and two varying numbers: 901 with an index from 110 through 160, then 902 with an
 * index from 0 through 49. Each property name spells out its four numbers in order, so P0_902_0_7
 * returns new ParameterAddress("CHAR", 0, 902, 0, 7). No state is kept between reads, and the
 * properties can be read in any order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// To read a name, take the digits after P and split them on underscores; they are the four
        /// integer arguments in the same order, here 0, 901, 0 and 110. The 901 group in this class
        /// starts at 110 and runs without gaps to 160, which makes 51 properties.
        /// </summary>
        public static ParameterAddress P0_901_0_110
        {
            // The address is built inside the getter rather than held in a static field, so each
            // read creates a new value, and changes made to one result do not carry into the next
            // read.
            get { return new ParameterAddress("CHAR", 0, 901, 0, 110); }
        }
        /// <summary>
        /// Consecutive properties differ only in the last argument, which rises by one each time:
        /// this one passes 111, the next passes 112, and so on.
        /// </summary>
        public static ParameterAddress P0_901_0_111
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 111); }
        }
        public static ParameterAddress P0_901_0_112
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 112); }
        }
        public static ParameterAddress P0_901_0_113
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 113); }
        }
        public static ParameterAddress P0_901_0_114
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 114); }
        }
        public static ParameterAddress P0_901_0_115
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 115); }
        }
        public static ParameterAddress P0_901_0_116
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 116); }
        }
        public static ParameterAddress P0_901_0_117
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 117); }
        }
        public static ParameterAddress P0_901_0_118
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 118); }
        }
        public static ParameterAddress P0_901_0_119
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 119); }
        }
        public static ParameterAddress P0_901_0_120
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 120); }
        }
        public static ParameterAddress P0_901_0_121
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 121); }
        }
        public static ParameterAddress P0_901_0_122
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 122); }
        }
        public static ParameterAddress P0_901_0_123
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 123); }
        }
        public static ParameterAddress P0_901_0_124
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 124); }
        }
        public static ParameterAddress P0_901_0_125
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 125); }
        }
        public static ParameterAddress P0_901_0_126
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 126); }
        }
        public static ParameterAddress P0_901_0_127
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 127); }
        }
        public static ParameterAddress P0_901_0_128
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 128); }
        }
        public static ParameterAddress P0_901_0_129
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 129); }
        }
        public static ParameterAddress P0_901_0_130
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 130); }
        }
        public static ParameterAddress P0_901_0_131
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 131); }
        }
        public static ParameterAddress P0_901_0_132
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 132); }
        }
        public static ParameterAddress P0_901_0_133
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 133); }
        }
        public static ParameterAddress P0_901_0_134
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 134); }
        }
        public static ParameterAddress P0_901_0_135
        {
            // When adding or editing an entry, keep the property name and the last constructor
            // argument in step by hand. Nothing in this class checks that they match, so a
            // copy-paste slip would silently return the wrong address under a correct-looking
            // name.
            get { return new ParameterAddress("CHAR", 0, 901, 0, 135); }
        }
        public static ParameterAddress P0_901_0_136
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 136); }
        }
        public static ParameterAddress P0_901_0_137
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 137); }
        }
        public static ParameterAddress P0_901_0_138
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 138); }
        }
        public static ParameterAddress P0_901_0_139
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 139); }
        }
        public static ParameterAddress P0_901_0_140
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 140); }
        }
        public static ParameterAddress P0_901_0_141
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 141); }
        }
        public static ParameterAddress P0_901_0_142
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 142); }
        }
        public static ParameterAddress P0_901_0_143
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 143); }
        }
        public static ParameterAddress P0_901_0_144
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 144); }
        }
        public static ParameterAddress P0_901_0_145
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 145); }
        }
        public static ParameterAddress P0_901_0_146
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 146); }
        }
        public static ParameterAddress P0_901_0_147
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 147); }
        }
        public static ParameterAddress P0_901_0_148
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 148); }
        }
        public static ParameterAddress P0_901_0_149
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 149); }
        }
        public static ParameterAddress P0_901_0_150
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 150); }
        }
        public static ParameterAddress P0_901_0_151
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 151); }
        }
        public static ParameterAddress P0_901_0_152
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 152); }
        }
        public static ParameterAddress P0_901_0_153
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 153); }
        }
        public static ParameterAddress P0_901_0_154
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 154); }
        }
        public static ParameterAddress P0_901_0_155
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 155); }
        }
        public static ParameterAddress P0_901_0_156
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 156); }
        }
        public static ParameterAddress P0_901_0_157
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 157); }
        }
        public static ParameterAddress P0_901_0_158
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 158); }
        }
        public static ParameterAddress P0_901_0_159
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 159); }
        }
        /// <summary>
        /// This is the highest index of the 901 group: 160. The next property switches the third
        /// argument to 902 and starts the last argument again at 0.
        /// </summary>
        public static ParameterAddress P0_901_0_160
        {
            get { return new ParameterAddress("CHAR", 0, 901, 0, 160); }
        }
        /// <summary>
        /// This is the first entry of the 902 group. The index starts again at 0, while the "CHAR"
        /// type string and both zero arguments stay the same as in the 901 group.
        /// </summary>
        public static ParameterAddress P0_902_0_0
        {
            // Compared with P0_901_0_110, only two arguments change: the third is 902 instead of
            // 901, and the fifth is 0 instead of 110.
            get { return new ParameterAddress("CHAR", 0, 902, 0, 0); }
        }
        public static ParameterAddress P0_902_0_1
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 1); }
        }
        public static ParameterAddress P0_902_0_2
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 2); }
        }
        public static ParameterAddress P0_902_0_3
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 3); }
        }
        public static ParameterAddress P0_902_0_4
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 4); }
        }
        public static ParameterAddress P0_902_0_5
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 5); }
        }
        public static ParameterAddress P0_902_0_6
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 6); }
        }
        public static ParameterAddress P0_902_0_7
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 7); }
        }
        public static ParameterAddress P0_902_0_8
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 8); }
        }
        public static ParameterAddress P0_902_0_9
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 9); }
        }
        /// <summary>
        /// Names carry no zero padding, so P0_902_0_9 is followed by P0_902_0_10. Sorting these
        /// property names as plain text would put P0_902_0_10 before P0_902_0_2, so order them by
        /// the numeric index instead.
        /// </summary>
        public static ParameterAddress P0_902_0_10
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 10); }
        }
        public static ParameterAddress P0_902_0_11
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 11); }
        }
        public static ParameterAddress P0_902_0_12
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 12); }
        }
        public static ParameterAddress P0_902_0_13
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 13); }
        }
        public static ParameterAddress P0_902_0_14
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 14); }
        }
        public static ParameterAddress P0_902_0_15
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 15); }
        }
        public static ParameterAddress P0_902_0_16
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 16); }
        }
        public static ParameterAddress P0_902_0_17
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 17); }
        }
        public static ParameterAddress P0_902_0_18
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 18); }
        }
        public static ParameterAddress P0_902_0_19
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 19); }
        }
        public static ParameterAddress P0_902_0_20
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 20); }
        }
        public static ParameterAddress P0_902_0_21
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 21); }
        }
        /// <summary>
        /// Every entry in both groups passes the same "CHAR" type string, and no address in this
        /// class uses a different one.
        /// </summary>
        public static ParameterAddress P0_902_0_22
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 22); }
        }
        public static ParameterAddress P0_902_0_23
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 23); }
        }
        public static ParameterAddress P0_902_0_24
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 24); }
        }
        public static ParameterAddress P0_902_0_25
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 25); }
        }
        public static ParameterAddress P0_902_0_26
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 26); }
        }
        public static ParameterAddress P0_902_0_27
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 27); }
        }
        public static ParameterAddress P0_902_0_28
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 28); }
        }
        public static ParameterAddress P0_902_0_29
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 29); }
        }
        public static ParameterAddress P0_902_0_30
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 30); }
        }
        public static ParameterAddress P0_902_0_31
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 31); }
        }
        public static ParameterAddress P0_902_0_32
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 32); }
        }
        public static ParameterAddress P0_902_0_33
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 33); }
        }
        public static ParameterAddress P0_902_0_34
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 34); }
        }
        public static ParameterAddress P0_902_0_35
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 35); }
        }
        public static ParameterAddress P0_902_0_36
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 36); }
        }
        public static ParameterAddress P0_902_0_37
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 37); }
        }
        public static ParameterAddress P0_902_0_38
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 38); }
        }
        public static ParameterAddress P0_902_0_39
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 39); }
        }
        public static ParameterAddress P0_902_0_40
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 40); }
        }
        public static ParameterAddress P0_902_0_41
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 41); }
        }
        public static ParameterAddress P0_902_0_42
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 42); }
        }
        public static ParameterAddress P0_902_0_43
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 43); }
        }
        public static ParameterAddress P0_902_0_44
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 44); }
        }
        public static ParameterAddress P0_902_0_45
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 45); }
        }
        public static ParameterAddress P0_902_0_46
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 46); }
        }
        public static ParameterAddress P0_902_0_47
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 47); }
        }
        public static ParameterAddress P0_902_0_48
        {
            get { return new ParameterAddress("CHAR", 0, 902, 0, 48); }
        }
        /// <summary>
        /// This is the last entry: 902 with index 49. The 902 group holds 50 properties (0 through
        /// 49), and the class holds 101 in total.
        /// </summary>
        public static ParameterAddress P0_902_0_49
        {
            // Like every getter here, this one does no lookup and no bounds check. It builds the
            // address from literals, so reading it can only fail if the ParameterAddress
            // constructor itself rejects these arguments.
            get { return new ParameterAddress("CHAR", 0, 902, 0, 49); }
        }
    }
}
