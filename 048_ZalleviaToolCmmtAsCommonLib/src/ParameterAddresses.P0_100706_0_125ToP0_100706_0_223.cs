/*
 * Exposes a gap-free run of 99 read-only static properties, each building a ParameterAddress from
 * the string "CHAR" and the integers 0, 100706, 0 and a last integer from 125 up to 223. Each
 * property name spells out the four numeric arguments in order, joined by underscores after a
 * leading P, so the name alone tells a caller which value it gets. No state is kept: every
 * property is expression-bodied, so every read runs the constructor again instead of returning a
 * stored value. None of the properties reads another, so they can be used in any order and need no
 * setup.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    /// <summary>
    /// Provides named parameter addresses.
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Lowest entry of the run, and a worked example of the naming rule: P0_100706_0_125 splits
        /// into 0, 100706, 0 and 125, which are exactly the constructor arguments after "CHAR".
        /// Because the getter is expression-bodied, two reads of this property are two separate
        /// constructions, so code that caches or compares results should not assume it gets back
        /// the same object each time.
        /// </summary>
        public static ParameterAddress P0_100706_0_125 => new ParameterAddress("CHAR", 0, 100706, 0, 125);

        /// <summary>
        /// Each following property raises only the last argument by one, here to 126, while "CHAR",
        /// 0, 100706 and 0 stay the same. The name and the last argument must be kept in step by
        /// hand when an entry is added or edited, because nothing in the code checks that they
        /// agree.
        /// </summary>
        public static ParameterAddress P0_100706_0_126 => new ParameterAddress("CHAR", 0, 100706, 0, 126);

        public static ParameterAddress P0_100706_0_127 => new ParameterAddress("CHAR", 0, 100706, 0, 127);

        public static ParameterAddress P0_100706_0_128 => new ParameterAddress("CHAR", 0, 100706, 0, 128);

        public static ParameterAddress P0_100706_0_129 => new ParameterAddress("CHAR", 0, 100706, 0, 129);

        public static ParameterAddress P0_100706_0_130 => new ParameterAddress("CHAR", 0, 100706, 0, 130);

        public static ParameterAddress P0_100706_0_131 => new ParameterAddress("CHAR", 0, 100706, 0, 131);

        public static ParameterAddress P0_100706_0_132 => new ParameterAddress("CHAR", 0, 100706, 0, 132);

        public static ParameterAddress P0_100706_0_133 => new ParameterAddress("CHAR", 0, 100706, 0, 133);

        public static ParameterAddress P0_100706_0_134 => new ParameterAddress("CHAR", 0, 100706, 0, 134);

        public static ParameterAddress P0_100706_0_135 => new ParameterAddress("CHAR", 0, 100706, 0, 135);

        public static ParameterAddress P0_100706_0_136 => new ParameterAddress("CHAR", 0, 100706, 0, 136);

        public static ParameterAddress P0_100706_0_137 => new ParameterAddress("CHAR", 0, 100706, 0, 137);

        public static ParameterAddress P0_100706_0_138 => new ParameterAddress("CHAR", 0, 100706, 0, 138);

        public static ParameterAddress P0_100706_0_139 => new ParameterAddress("CHAR", 0, 100706, 0, 139);

        public static ParameterAddress P0_100706_0_140 => new ParameterAddress("CHAR", 0, 100706, 0, 140);

        public static ParameterAddress P0_100706_0_141 => new ParameterAddress("CHAR", 0, 100706, 0, 141);

        public static ParameterAddress P0_100706_0_142 => new ParameterAddress("CHAR", 0, 100706, 0, 142);

        public static ParameterAddress P0_100706_0_143 => new ParameterAddress("CHAR", 0, 100706, 0, 143);

        public static ParameterAddress P0_100706_0_144 => new ParameterAddress("CHAR", 0, 100706, 0, 144);

        public static ParameterAddress P0_100706_0_145 => new ParameterAddress("CHAR", 0, 100706, 0, 145);

        public static ParameterAddress P0_100706_0_146 => new ParameterAddress("CHAR", 0, 100706, 0, 146);

        public static ParameterAddress P0_100706_0_147 => new ParameterAddress("CHAR", 0, 100706, 0, 147);

        public static ParameterAddress P0_100706_0_148 => new ParameterAddress("CHAR", 0, 100706, 0, 148);

        public static ParameterAddress P0_100706_0_149 => new ParameterAddress("CHAR", 0, 100706, 0, 149);

        /// <summary>
        /// The middle of the run, at 150. Because the sequence has no gaps, the number of
        /// properties from 125 up to a value N is N minus 124; for example, 150 − 124 = 26
        /// properties up to and including this one.
        /// </summary>
        public static ParameterAddress P0_100706_0_150 => new ParameterAddress("CHAR", 0, 100706, 0, 150);

        public static ParameterAddress P0_100706_0_151 => new ParameterAddress("CHAR", 0, 100706, 0, 151);

        public static ParameterAddress P0_100706_0_152 => new ParameterAddress("CHAR", 0, 100706, 0, 152);

        public static ParameterAddress P0_100706_0_153 => new ParameterAddress("CHAR", 0, 100706, 0, 153);

        public static ParameterAddress P0_100706_0_154 => new ParameterAddress("CHAR", 0, 100706, 0, 154);

        public static ParameterAddress P0_100706_0_155 => new ParameterAddress("CHAR", 0, 100706, 0, 155);

        public static ParameterAddress P0_100706_0_156 => new ParameterAddress("CHAR", 0, 100706, 0, 156);

        public static ParameterAddress P0_100706_0_157 => new ParameterAddress("CHAR", 0, 100706, 0, 157);

        public static ParameterAddress P0_100706_0_158 => new ParameterAddress("CHAR", 0, 100706, 0, 158);

        public static ParameterAddress P0_100706_0_159 => new ParameterAddress("CHAR", 0, 100706, 0, 159);

        public static ParameterAddress P0_100706_0_160 => new ParameterAddress("CHAR", 0, 100706, 0, 160);

        public static ParameterAddress P0_100706_0_161 => new ParameterAddress("CHAR", 0, 100706, 0, 161);

        public static ParameterAddress P0_100706_0_162 => new ParameterAddress("CHAR", 0, 100706, 0, 162);

        public static ParameterAddress P0_100706_0_163 => new ParameterAddress("CHAR", 0, 100706, 0, 163);

        public static ParameterAddress P0_100706_0_164 => new ParameterAddress("CHAR", 0, 100706, 0, 164);

        public static ParameterAddress P0_100706_0_165 => new ParameterAddress("CHAR", 0, 100706, 0, 165);

        public static ParameterAddress P0_100706_0_166 => new ParameterAddress("CHAR", 0, 100706, 0, 166);

        public static ParameterAddress P0_100706_0_167 => new ParameterAddress("CHAR", 0, 100706, 0, 167);

        public static ParameterAddress P0_100706_0_168 => new ParameterAddress("CHAR", 0, 100706, 0, 168);

        public static ParameterAddress P0_100706_0_169 => new ParameterAddress("CHAR", 0, 100706, 0, 169);

        public static ParameterAddress P0_100706_0_170 => new ParameterAddress("CHAR", 0, 100706, 0, 170);

        public static ParameterAddress P0_100706_0_171 => new ParameterAddress("CHAR", 0, 100706, 0, 171);

        public static ParameterAddress P0_100706_0_172 => new ParameterAddress("CHAR", 0, 100706, 0, 172);

        public static ParameterAddress P0_100706_0_173 => new ParameterAddress("CHAR", 0, 100706, 0, 173);

        public static ParameterAddress P0_100706_0_174 => new ParameterAddress("CHAR", 0, 100706, 0, 174);

        public static ParameterAddress P0_100706_0_175 => new ParameterAddress("CHAR", 0, 100706, 0, 175);

        public static ParameterAddress P0_100706_0_176 => new ParameterAddress("CHAR", 0, 100706, 0, 176);

        public static ParameterAddress P0_100706_0_177 => new ParameterAddress("CHAR", 0, 100706, 0, 177);

        public static ParameterAddress P0_100706_0_178 => new ParameterAddress("CHAR", 0, 100706, 0, 178);

        public static ParameterAddress P0_100706_0_179 => new ParameterAddress("CHAR", 0, 100706, 0, 179);

        public static ParameterAddress P0_100706_0_180 => new ParameterAddress("CHAR", 0, 100706, 0, 180);

        public static ParameterAddress P0_100706_0_181 => new ParameterAddress("CHAR", 0, 100706, 0, 181);

        public static ParameterAddress P0_100706_0_182 => new ParameterAddress("CHAR", 0, 100706, 0, 182);

        public static ParameterAddress P0_100706_0_183 => new ParameterAddress("CHAR", 0, 100706, 0, 183);

        public static ParameterAddress P0_100706_0_184 => new ParameterAddress("CHAR", 0, 100706, 0, 184);

        public static ParameterAddress P0_100706_0_185 => new ParameterAddress("CHAR", 0, 100706, 0, 185);

        public static ParameterAddress P0_100706_0_186 => new ParameterAddress("CHAR", 0, 100706, 0, 186);

        public static ParameterAddress P0_100706_0_187 => new ParameterAddress("CHAR", 0, 100706, 0, 187);

        public static ParameterAddress P0_100706_0_188 => new ParameterAddress("CHAR", 0, 100706, 0, 188);

        public static ParameterAddress P0_100706_0_189 => new ParameterAddress("CHAR", 0, 100706, 0, 189);

        public static ParameterAddress P0_100706_0_190 => new ParameterAddress("CHAR", 0, 100706, 0, 190);

        public static ParameterAddress P0_100706_0_191 => new ParameterAddress("CHAR", 0, 100706, 0, 191);

        public static ParameterAddress P0_100706_0_192 => new ParameterAddress("CHAR", 0, 100706, 0, 192);

        public static ParameterAddress P0_100706_0_193 => new ParameterAddress("CHAR", 0, 100706, 0, 193);

        public static ParameterAddress P0_100706_0_194 => new ParameterAddress("CHAR", 0, 100706, 0, 194);

        public static ParameterAddress P0_100706_0_195 => new ParameterAddress("CHAR", 0, 100706, 0, 195);

        public static ParameterAddress P0_100706_0_196 => new ParameterAddress("CHAR", 0, 100706, 0, 196);

        public static ParameterAddress P0_100706_0_197 => new ParameterAddress("CHAR", 0, 100706, 0, 197);

        public static ParameterAddress P0_100706_0_198 => new ParameterAddress("CHAR", 0, 100706, 0, 198);

        public static ParameterAddress P0_100706_0_199 => new ParameterAddress("CHAR", 0, 100706, 0, 199);

        /// <summary>
        /// The numbers are joined with underscores because dots or spaces are not allowed in a C#
        /// identifier. The leading P is needed because an identifier cannot start with a digit,
        /// which is why each name begins with P before the first 0.
        /// </summary>
        public static ParameterAddress P0_100706_0_200 => new ParameterAddress("CHAR", 0, 100706, 0, 200);

        public static ParameterAddress P0_100706_0_201 => new ParameterAddress("CHAR", 0, 100706, 0, 201);

        public static ParameterAddress P0_100706_0_202 => new ParameterAddress("CHAR", 0, 100706, 0, 202);

        public static ParameterAddress P0_100706_0_203 => new ParameterAddress("CHAR", 0, 100706, 0, 203);

        public static ParameterAddress P0_100706_0_204 => new ParameterAddress("CHAR", 0, 100706, 0, 204);

        public static ParameterAddress P0_100706_0_205 => new ParameterAddress("CHAR", 0, 100706, 0, 205);

        public static ParameterAddress P0_100706_0_206 => new ParameterAddress("CHAR", 0, 100706, 0, 206);

        public static ParameterAddress P0_100706_0_207 => new ParameterAddress("CHAR", 0, 100706, 0, 207);

        public static ParameterAddress P0_100706_0_208 => new ParameterAddress("CHAR", 0, 100706, 0, 208);

        public static ParameterAddress P0_100706_0_209 => new ParameterAddress("CHAR", 0, 100706, 0, 209);

        public static ParameterAddress P0_100706_0_210 => new ParameterAddress("CHAR", 0, 100706, 0, 210);

        public static ParameterAddress P0_100706_0_211 => new ParameterAddress("CHAR", 0, 100706, 0, 211);

        public static ParameterAddress P0_100706_0_212 => new ParameterAddress("CHAR", 0, 100706, 0, 212);

        public static ParameterAddress P0_100706_0_213 => new ParameterAddress("CHAR", 0, 100706, 0, 213);

        public static ParameterAddress P0_100706_0_214 => new ParameterAddress("CHAR", 0, 100706, 0, 214);

        public static ParameterAddress P0_100706_0_215 => new ParameterAddress("CHAR", 0, 100706, 0, 215);

        public static ParameterAddress P0_100706_0_216 => new ParameterAddress("CHAR", 0, 100706, 0, 216);

        public static ParameterAddress P0_100706_0_217 => new ParameterAddress("CHAR", 0, 100706, 0, 217);

        public static ParameterAddress P0_100706_0_218 => new ParameterAddress("CHAR", 0, 100706, 0, 218);

        public static ParameterAddress P0_100706_0_219 => new ParameterAddress("CHAR", 0, 100706, 0, 219);

        public static ParameterAddress P0_100706_0_220 => new ParameterAddress("CHAR", 0, 100706, 0, 220);

        public static ParameterAddress P0_100706_0_221 => new ParameterAddress("CHAR", 0, 100706, 0, 221);

        public static ParameterAddress P0_100706_0_222 => new ParameterAddress("CHAR", 0, 100706, 0, 222);

        /// <summary>
        /// Highest entry; the run ends at 223, giving 223 − 125 + 1 = 99 properties in total. A new
        /// entry past this one would follow the same pattern, with the first four arguments
        /// unchanged and a last argument that matches the number at the end of its name.
        /// </summary>
        public static ParameterAddress P0_100706_0_223 => new ParameterAddress("CHAR", 0, 100706, 0, 223);
    }
}
