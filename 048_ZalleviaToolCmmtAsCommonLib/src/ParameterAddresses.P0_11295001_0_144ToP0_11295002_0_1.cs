/*
 * Supplies a fixed set of named ParameterAddress values, each built from the string "CHAR" and
 * four integers, so callers can name an address through a property instead of repeating
 * constructor arguments. Every property is an expression-bodied getter that constructs a new
 * ParameterAddress on each read. The getters read no fields, so they share no state and need no
 * call order. The fifth argument runs 144 to 239 with third argument 11295001, then 0 and 1 with
 * third argument 11295002, matching the range in the file name.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Each name is P followed by the last four constructor arguments joined by underscores:
        /// P0_11295001_0_144 reads as 0, 11295001, 0, 144, and the string argument is "CHAR" for
        /// every entry. The compiler does not check this link. If a name and its argument list
        /// drift apart, the code still builds, and callers get a different address than the name
        /// states.
        /// </summary>
        public static ParameterAddress P0_11295001_0_144 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 144);

        /// <summary>
        /// Because of =&gt;, reading P0_11295001_0_145 twice runs the constructor twice. Changes
        /// made to one returned value, if ParameterAddress allows any, never reach the next read.
        /// </summary>
        public static ParameterAddress P0_11295001_0_145 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 145);

        public static ParameterAddress P0_11295001_0_146 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 146);

        public static ParameterAddress P0_11295001_0_147 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 147);

        public static ParameterAddress P0_11295001_0_148 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 148);

        public static ParameterAddress P0_11295001_0_149 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 149);

        public static ParameterAddress P0_11295001_0_150 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 150);

        public static ParameterAddress P0_11295001_0_151 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 151);

        public static ParameterAddress P0_11295001_0_152 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 152);

        public static ParameterAddress P0_11295001_0_153 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 153);

        public static ParameterAddress P0_11295001_0_154 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 154);

        public static ParameterAddress P0_11295001_0_155 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 155);

        public static ParameterAddress P0_11295001_0_156 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 156);

        public static ParameterAddress P0_11295001_0_157 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 157);

        /// <summary>
        /// Entries stay in ascending order of the last argument, with no gaps from 144 up to 239.
        /// That order makes a missing or doubled number easy to spot. A duplicate property name
        /// fails to compile, but a duplicated argument list under a new name does not.
        /// </summary>
        public static ParameterAddress P0_11295001_0_158 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 158);

        public static ParameterAddress P0_11295001_0_159 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 159);

        public static ParameterAddress P0_11295001_0_160 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 160);

        public static ParameterAddress P0_11295001_0_161 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 161);

        public static ParameterAddress P0_11295001_0_162 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 162);

        public static ParameterAddress P0_11295001_0_163 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 163);

        public static ParameterAddress P0_11295001_0_164 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 164);

        public static ParameterAddress P0_11295001_0_165 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 165);

        public static ParameterAddress P0_11295001_0_166 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 166);

        public static ParameterAddress P0_11295001_0_167 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 167);

        public static ParameterAddress P0_11295001_0_168 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 168);

        public static ParameterAddress P0_11295001_0_169 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 169);

        public static ParameterAddress P0_11295001_0_170 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 170);

        public static ParameterAddress P0_11295001_0_171 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 171);

        public static ParameterAddress P0_11295001_0_172 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 172);

        public static ParameterAddress P0_11295001_0_173 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 173);

        public static ParameterAddress P0_11295001_0_174 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 174);

        /// <summary>
        /// These properties cannot be picked by a computed number such as 144 + k; each one has to
        /// be named. Code that walks the whole range must therefore build ParameterAddress itself
        /// from the same five arguments.
        /// </summary>
        public static ParameterAddress P0_11295001_0_175 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 175);

        public static ParameterAddress P0_11295001_0_176 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 176);

        public static ParameterAddress P0_11295001_0_177 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 177);

        public static ParameterAddress P0_11295001_0_178 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 178);

        public static ParameterAddress P0_11295001_0_179 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 179);

        public static ParameterAddress P0_11295001_0_180 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 180);

        public static ParameterAddress P0_11295001_0_181 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 181);

        public static ParameterAddress P0_11295001_0_182 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 182);

        public static ParameterAddress P0_11295001_0_183 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 183);

        public static ParameterAddress P0_11295001_0_184 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 184);

        public static ParameterAddress P0_11295001_0_185 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 185);

        public static ParameterAddress P0_11295001_0_186 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 186);

        public static ParameterAddress P0_11295001_0_187 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 187);

        public static ParameterAddress P0_11295001_0_188 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 188);

        public static ParameterAddress P0_11295001_0_189 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 189);

        /// <summary>
        /// Storing the result in a local before repeated use avoids rebuilding the value on every
        /// read, since each access here runs the constructor again.
        /// </summary>
        public static ParameterAddress P0_11295001_0_190 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 190);

        public static ParameterAddress P0_11295001_0_191 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 191);

        public static ParameterAddress P0_11295001_0_192 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 192);

        public static ParameterAddress P0_11295001_0_193 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 193);

        public static ParameterAddress P0_11295001_0_194 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 194);

        public static ParameterAddress P0_11295001_0_195 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 195);

        public static ParameterAddress P0_11295001_0_196 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 196);

        public static ParameterAddress P0_11295001_0_197 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 197);

        public static ParameterAddress P0_11295001_0_198 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 198);

        public static ParameterAddress P0_11295001_0_199 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 199);

        /// <summary>
        /// Like its neighbours, this getter takes no input, so it has no null, empty or
        /// out-of-range case of its own. Any check on the five numbers is left to the
        /// ParameterAddress constructor.
        /// </summary>
        public static ParameterAddress P0_11295001_0_200 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 200);

        public static ParameterAddress P0_11295001_0_201 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 201);

        public static ParameterAddress P0_11295001_0_202 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 202);

        public static ParameterAddress P0_11295001_0_203 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 203);

        public static ParameterAddress P0_11295001_0_204 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 204);

        public static ParameterAddress P0_11295001_0_205 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 205);

        public static ParameterAddress P0_11295001_0_206 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 206);

        public static ParameterAddress P0_11295001_0_207 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 207);

        /// <summary>
        /// Whether two reads compare equal is decided by ParameterAddress, not here. This file only
        /// fixes the five values passed in: "CHAR", 0, 11295001, 0 and 209 for this entry.
        /// </summary>
        public static ParameterAddress P0_11295001_0_208 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 208);

        public static ParameterAddress P0_11295001_0_209 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 209);

        public static ParameterAddress P0_11295001_0_210 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 210);

        public static ParameterAddress P0_11295001_0_211 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 211);

        public static ParameterAddress P0_11295001_0_212 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 212);

        public static ParameterAddress P0_11295001_0_213 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 213);

        public static ParameterAddress P0_11295001_0_214 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 214);

        public static ParameterAddress P0_11295001_0_215 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 215);

        public static ParameterAddress P0_11295001_0_216 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 216);

        public static ParameterAddress P0_11295001_0_217 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 217);

        public static ParameterAddress P0_11295001_0_218 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 218);

        public static ParameterAddress P0_11295001_0_219 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 219);

        public static ParameterAddress P0_11295001_0_220 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 220);

        public static ParameterAddress P0_11295001_0_221 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 221);

        public static ParameterAddress P0_11295001_0_222 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 222);

        public static ParameterAddress P0_11295001_0_223 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 223);

        public static ParameterAddress P0_11295001_0_224 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 224);

        public static ParameterAddress P0_11295001_0_225 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 225);

        public static ParameterAddress P0_11295001_0_226 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 226);

        public static ParameterAddress P0_11295001_0_227 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 227);

        /// <summary>
        /// Within the 11295001 run, only the trailing number changes from one entry to the next. A
        /// copy-paste edit must update both the name suffix and the last argument, as with 228 in
        /// both places here.
        /// </summary>
        public static ParameterAddress P0_11295001_0_228 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 228);

        public static ParameterAddress P0_11295001_0_229 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 229);

        public static ParameterAddress P0_11295001_0_230 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 230);

        public static ParameterAddress P0_11295001_0_231 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 231);

        public static ParameterAddress P0_11295001_0_232 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 232);

        public static ParameterAddress P0_11295001_0_233 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 233);

        public static ParameterAddress P0_11295001_0_234 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 234);

        public static ParameterAddress P0_11295001_0_235 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 235);

        public static ParameterAddress P0_11295001_0_236 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 236);

        public static ParameterAddress P0_11295001_0_237 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 237);

        public static ParameterAddress P0_11295001_0_238 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 238);

        /// <summary>
        /// P0_11295001_0_239 is the last entry with third argument 11295001. The next entry moves
        /// to 11295002 and restarts the fifth argument at 0.
        /// </summary>
        public static ParameterAddress P0_11295001_0_239 
            => new ParameterAddress("CHAR", 0, 11295001, 0, 239);

        /// <summary>
        /// Worked example: P0_11295002_0_0 passes "CHAR", 0, 11295002, 0, 0. Only the third and
        /// fifth arguments differ from P0_11295001_0_144, which passes 11295001 and 144 in those
        /// places.
        /// </summary>
        public static ParameterAddress P0_11295002_0_0 
            => new ParameterAddress("CHAR", 0, 11295002, 0, 0);

        /// <summary>
        /// This final entry brings the file to 98 properties in all: 96 for the fifth argument 144
        /// through 239 under 11295001, plus 0 and 1 under 11295002.
        /// </summary>
        public static ParameterAddress P0_11295002_0_1 
            => new ParameterAddress("CHAR", 0, 11295002, 0, 1);
    }
}
