/*
 * Parses a pair of order codes into an object model: an electric part made of modules with option
 * codes, and, when the electric code's third segment is D or F, an MPA pneumatic part made of
 * module blocks and valves. CPXTerminal.Init parses the electric code first, because the interface
 * letter found there decides whether a pneumatic parser exists at all. Both parsers split on '-'
 * and '+', then walk a segment left to right, reading an optional count, a type code and the
 * option text that follows until the next type code. A count creates that many identical entries,
 * but options land only on the last entry of each group. Code tables are mostly built on first
 * read, and pneumatic options are Option flags set by substring tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.CPX.OrderCode
{
    /// <summary>
    /// Top-level holder for one terminal: Init fills ElectricPart and, depending on it,
    /// PneumaticPart; before Init both fields are null.
    /// </summary>
    public class CPXTerminal
    {
        public ElectricPart ElectricPart;
        /// <summary>
        /// Stays null when the electric code names interface Z or any letter other than D or F, so
        /// callers must check it before use.
        /// </summary>
        public PneumaticPart PneumaticPart;

        /// <summary>
        /// The electric code needs at least three '-'/'+' separated segments or ElectricPart.Init
        /// throws. PneumaticOrderCode is passed on unchanged, not upper-cased or trimmed like the
        /// electric code, so its letters must already be capitals to match any key.
        /// </summary>
        public void Init(String ElectricOrderCode, String PneumaticOrderCode)
        {
            ElectricPart = new ElectricPart();
            ElectricPart.Init(ElectricOrderCode);
            // Reset so that a repeated Init with an interface other than D or F doesn't keep the
            // pneumatic part from the earlier call.
            PneumaticPart = null;
            // Only D and F lead to an MPA parser; Z and every other value fall through with no
            // pneumatic part.
            switch (ElectricPart.PneumaticInterface)
            {
                case "Z":
                    break;
                case "D":
                case "F":
                    PneumaticPart = new MPA();
                    break;
                default:
                    break;
            }

            // With no pneumatic part PneumaticOrderCode is never read, so in that case it may be
            // null or empty.
            if (PneumaticPart != null)
            {
                PneumaticPart.Init(PneumaticOrderCode);
                
            }
            
        }
    }

    /// <summary>
    /// Holds the parsed electric order code: terminal type, the modules and their option codes from
    /// the second segment, the pneumatic interface letter and any text after a single '+'.
    /// </summary>
    public class ElectricPart
    {
        public String OrderCode = "";
        public String PneumaticInterface = "";
        public String TerminalType = "";
        /// <summary>
        /// Keeps its current value (empty on a fresh object) unless the code contains exactly one
        /// '+'.
        /// </summary>
        public String Accessories = "";
        /// <summary>
        /// Filled in code order by ParseModules; a module quantity adds that many entries with the
        /// same code.
        /// </summary>
        public List<ElectricModule> Modules = new List<ElectricModule>();

        /// <summary>
        /// Example: " cpx-F052E-D+K " becomes "CPX-F052E-D+K" and splits into CPX, F052E, D and K,
        /// so TerminalType is CPX, Modules are F05, E, E, PneumaticInterface is D and Accessories
        /// is K.
        /// </summary>
        public void Init(String orderCode)
        {
            OrderCode = orderCode.ToUpper().Trim();
            // Splitting on both separators makes accessory text a segment of its own, so index 2
            // is the interface letter as long as it comes before the '+'. Fewer than three
            // segments throws IndexOutOfRangeException.
            var splits = OrderCode.Split("-+".ToCharArray());
            TerminalType = splits[0];

            ParseModules(splits[1]);

            PneumaticInterface = splits[2].Trim();

            // A second split on '+' alone isolates the accessory text; with no '+' or with two or
            // more the length isn't 2 and Accessories is left as it was.
            var tmp = OrderCode.Split("+".ToCharArray());
            if (tmp.Length == 2)
            {
                Accessories = tmp[1];
            }
        }

        /// <summary>
        /// Consumes the module string left to right: each round reads an optional quantity, one
        /// module code, then the option codes that belong to that module, until the string is
        /// empty. A position that matches no module code makes First throw
        /// InvalidOperationException.
        /// </summary>
        private void ParseModules(string rest)
        {
            String code;
            int multiplier = 1;
            var optionsTmp = new List<String>();
            // Longest options first, so ZR1 is tried as a whole before the shorter option Z could
            // match its start.
            var options = ElectricModule.Options.OrderByDescending(x => x.Length).ToList();
            // Keys are re-added longest first so First below prefers a three-character code such
            // as F05 over the single-letter code F at the same position. This depends on the new
            // dictionary enumerating keys in the order they were added.
            var moduleCodes = ElectricModule.OrderCodes.OrderByDescending(x => x.Key.Length).ToDictionary(x => x.Key, x => x.Value);
           



            // Tracks the last module created in a round so options attach to it; with a quantity
            // of 0 it stays null and the options are consumed without being stored.
            ElectricModule moduleTmp = null;
            while (rest.Length > 0)
            {
                code = "";
                optionsTmp.Clear();

                // Trace for "2E": the digit 2 is removed, rest becomes "E" and the quantity is 2;
                // without leading digits the quantity is 1 and rest is unchanged.
                multiplier = getAndRemoveMultiplier(ref rest);
                code = moduleCodes.Keys.First(x => rest.StartsWith(x));
                rest = rest.Substring(code.Length);
                moduleTmp = null;
                // A quantity of n adds n separate ElectricModule objects, but only the last one is
                // kept in moduleTmp and receives the options below.
                for (int i = 0; i < multiplier; i++)
                {
                    moduleTmp = new ElectricModule(code);
                    this.Modules.Add(moduleTmp);
                }

                // Options are consumed until the remaining text starts with something that is not
                // an option, or with a module code longer than that option, which is where the
                // next module or quantity begins.
                while(options.Exists(x=>rest.StartsWith(x)) && !moduleCodes.Keys.Any(k => rest.StartsWith(k) && k.Length > options.First(x=>rest.StartsWith(x)).Length)){
                    // Example: with rest "BW", option B matches but module code BW is longer, so
                    // the loop stops and BW starts the next module; with rest "ZR1E", ZR1 is taken
                    // and the loop stops at E, which is no option.
                    var tmpOption = options.First(x=>rest.StartsWith(x));
                    if (moduleTmp != null)
                    {
                        moduleTmp.SelectedOptions.Add(tmpOption);
                    }
                    rest = rest.Substring(tmpOption.Length);
                }
            }

            
        }

        

        /// <summary>
        /// Reads the longest run of leading digits as the quantity and removes it from rest. i
        /// grows until the prefix stops parsing, so i-1 is the digit count: for "12M" the prefixes
        /// 1 and 12 parse and 12M fails at i=3, so 12 is returned and rest becomes "M".
        /// </summary>
        private int getAndRemoveMultiplier(ref string rest)
        {
            int i = 0;
            int value;
            bool res = true;
            // The loop needs a non-digit somewhere after the digits; if rest is all digits, i runs
            // past its end and Substring throws ArgumentOutOfRangeException.
            while (res)
            {
                i++;
                res = int.TryParse(rest.Substring(0,i),out value );
            }

            if (i > 1)
            {
                // Parsed again because value from the loop holds the result of the last, failed
                // attempt rather than the last prefix that parsed.
                int.TryParse(rest.Substring(0, i-1), out value);
                rest = rest.Substring(i-1);
                return value;
            }
            return 1;
        }
    }

    /// <summary>
    /// One module of the electric part: its code, the category looked up from that code, and the
    /// option codes that followed it.
    /// </summary>
    public class ElectricModule
    {
        public enum ModuleTypes
        {
            Fieldbus,
            Controller,
            Technology,
            IO
        }
        public ModuleTypes ModuleType;
        public String OrderCode;
        public List<String> SelectedOptions = new List<string>();

        /// <summary>
        /// Built on first read of OrderCodes and shared by every module; the getter takes no lock.
        /// </summary>
        private static Dictionary<String, ModuleTypes> _OrderCodes;
        /// <summary>
        /// Maps each module code to its category. Codes are one to three characters long and some
        /// are prefixes of others, such as F and F05 or T and T03, which is why ParseModules orders
        /// them by length.
        /// </summary>
        public static Dictionary<String, ModuleTypes> OrderCodes
        {
            get
            {
                if (_OrderCodes == null)
                {
                    _OrderCodes = new Dictionary<string, ModuleTypes>();
                    _OrderCodes.Add("F05", ModuleTypes.Fieldbus);
                    _OrderCodes.Add("F06", ModuleTypes.Fieldbus);
                    _OrderCodes.Add("F11", ModuleTypes.Fieldbus);
                    _OrderCodes.Add("F13", ModuleTypes.Fieldbus);
                    _OrderCodes.Add("F14", ModuleTypes.Fieldbus);
                    _OrderCodes.Add("F20", ModuleTypes.Fieldbus);
                    _OrderCodes.Add("F21", ModuleTypes.Fieldbus);
                    _OrderCodes.Add("F23", ModuleTypes.Fieldbus);
                    _OrderCodes.Add("F24", ModuleTypes.Fieldbus);
                    _OrderCodes.Add("F32", ModuleTypes.Fieldbus);
                    _OrderCodes.Add("F33", ModuleTypes.Fieldbus);
                    _OrderCodes.Add("F34", ModuleTypes.Fieldbus);
                    _OrderCodes.Add("F35", ModuleTypes.Fieldbus);
                    _OrderCodes.Add("F36", ModuleTypes.Fieldbus);
                    _OrderCodes.Add("F37", ModuleTypes.Fieldbus);
                    _OrderCodes.Add("F38", ModuleTypes.Fieldbus);
                    _OrderCodes.Add("F39", ModuleTypes.Fieldbus);
                    _OrderCodes.Add("F40", ModuleTypes.Fieldbus);
                    _OrderCodes.Add("T03", ModuleTypes.Controller);
                    _OrderCodes.Add("T05", ModuleTypes.Controller);
                    _OrderCodes.Add("T06", ModuleTypes.Controller);
                    _OrderCodes.Add("T07", ModuleTypes.Controller);
                    _OrderCodes.Add("T08", ModuleTypes.Controller);
                    _OrderCodes.Add("T10", ModuleTypes.Controller);
                    _OrderCodes.Add("T11", ModuleTypes.Technology);
                    _OrderCodes.Add("T12", ModuleTypes.Technology);
                    _OrderCodes.Add("T13", ModuleTypes.Technology);
                    _OrderCodes.Add("T14", ModuleTypes.Technology);
                    _OrderCodes.Add("T15", ModuleTypes.Technology);
                    _OrderCodes.Add("T16", ModuleTypes.Technology);
                    _OrderCodes.Add("T17", ModuleTypes.Technology);
                    _OrderCodes.Add("T18", ModuleTypes.Technology);
                    _OrderCodes.Add("T20", ModuleTypes.Technology);
                    _OrderCodes.Add("T21", ModuleTypes.Technology);
                    _OrderCodes.Add("T22", ModuleTypes.Technology);
                    _OrderCodes.Add("T23", ModuleTypes.Technology);
                    _OrderCodes.Add("T24", ModuleTypes.Technology);
                    _OrderCodes.Add("T25", ModuleTypes.Technology);
                    _OrderCodes.Add("T30", ModuleTypes.Technology);
                    _OrderCodes.Add("T31", ModuleTypes.Technology);
                    _OrderCodes.Add("T32", ModuleTypes.Controller);
                    _OrderCodes.Add("T33", ModuleTypes.Controller);
                    _OrderCodes.Add("T34", ModuleTypes.Controller);
                    _OrderCodes.Add("T40", ModuleTypes.Technology);
                    _OrderCodes.Add("T41", ModuleTypes.Technology);
                    _OrderCodes.Add("T42", ModuleTypes.Technology);
                    _OrderCodes.Add("T43", ModuleTypes.Technology);
                    _OrderCodes.Add("T44", ModuleTypes.Technology);
                    _OrderCodes.Add("T45", ModuleTypes.Technology);
                    _OrderCodes.Add("T46", ModuleTypes.Technology);
                    _OrderCodes.Add("T47", ModuleTypes.Technology);
                    _OrderCodes.Add("F", ModuleTypes.IO);
                    _OrderCodes.Add("E", ModuleTypes.IO);
                    _OrderCodes.Add("D", ModuleTypes.IO);
                    _OrderCodes.Add("O", ModuleTypes.IO);
                    _OrderCodes.Add("M", ModuleTypes.IO);
                    _OrderCodes.Add("L", ModuleTypes.IO);
                    _OrderCodes.Add("A", ModuleTypes.IO);
                    _OrderCodes.Add("Y", ModuleTypes.IO);
                    _OrderCodes.Add("I", ModuleTypes.IO);
                    _OrderCodes.Add("T", ModuleTypes.IO);
                    _OrderCodes.Add("U", ModuleTypes.IO);
                    _OrderCodes.Add("P", ModuleTypes.IO);
                    _OrderCodes.Add("NY", ModuleTypes.IO);
                    _OrderCodes.Add("NV", ModuleTypes.IO);
                    _OrderCodes.Add("NM", ModuleTypes.IO);
                    _OrderCodes.Add("NL", ModuleTypes.IO);
                    _OrderCodes.Add("NT", ModuleTypes.IO);
                    _OrderCodes.Add("NB", ModuleTypes.IO);
                    _OrderCodes.Add("NC", ModuleTypes.IO);
                    _OrderCodes.Add("ND", ModuleTypes.IO);
                    _OrderCodes.Add("NF", ModuleTypes.IO);
                    _OrderCodes.Add("NG", ModuleTypes.IO);
                    _OrderCodes.Add("NI", ModuleTypes.IO);
                    _OrderCodes.Add("BW", ModuleTypes.IO);
                    _OrderCodes.Add("BR", ModuleTypes.IO);
                }
                return _OrderCodes; 
            }
        }

        private static List<String> _Options;
        /// <summary>
        /// Codes that may follow a module. They mix lengths, and single letters such as Z, V and B
        /// also start longer entries (ZR1, VL1, BJW), so matching must try long ones first.
        /// </summary>
        public static List<String> Options
        {
            get
            {
                if (_Options == null)
                {
                    _Options = new List<string>();
                    _Options.Add("ZR1");
                    _Options.Add("ZR2");
                    _Options.Add("ZR3");
                    _Options.Add("VL1");
                    _Options.Add("VL2");
                    _Options.Add("VL3");
                    _Options.Add("VL4");
                    _Options.Add("VL5");
                    _Options.Add("VL6");
                    _Options.Add("BJW");
                    _Options.Add("BJR");
                    _Options.Add("BXW");
                    _Options.Add("BXR");
                    _Options.Add("GA");
                    _Options.Add("GB");
                    _Options.Add("GC");
                    _Options.Add("GD");
                    _Options.Add("GE");
                    _Options.Add("GF");
                    _Options.Add("GH");
                    _Options.Add("GI");
                    _Options.Add("GJ");
                    _Options.Add("GK");
                    _Options.Add("GL");
                    _Options.Add("GM");
                    _Options.Add("GN");
                    _Options.Add("GR");
                    _Options.Add("GP");
                    _Options.Add("GW");
                    _Options.Add("GQ");
                    _Options.Add("GS");
                    _Options.Add("GT");
                    _Options.Add("GO");
                    _Options.Add("GX");
                    _Options.Add("GY");
                    _Options.Add("KJ");
                    _Options.Add("KA");
                    _Options.Add("KB");
                    _Options.Add("X");
                    _Options.Add("W");
                    _Options.Add("R");
                    _Options.Add("J");
                    _Options.Add("H");
                    _Options.Add("B");
                    _Options.Add("C");
                    _Options.Add("QS");
                    _Options.Add("QZ");
                    _Options.Add("QV");
                    _Options.Add("QP");
                    _Options.Add("QX");
                    _Options.Add("QR");
                    _Options.Add("QY");
                    _Options.Add("QU");
                    _Options.Add("QW");
                    _Options.Add("QT");
                    _Options.Add("QN");
                    _Options.Add("QC");
                    _Options.Add("QD");
                    _Options.Add("QE");
                    _Options.Add("QF");
                    _Options.Add("S");
                    _Options.Add("Z");
                    _Options.Add("V");
                }
                return _Options;
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for a code not in OrderCodes; ParseModules only passes keys
        /// taken from that table.
        /// </summary>
        public ElectricModule(String OrderCode)
        {
            this.OrderCode = OrderCode;
            this.ModuleType = OrderCodes[OrderCode];
        }

        
    }

    /// <summary>
    /// A named flag: Key is the text searched for, and Value starts false until a parser finds Key
    /// in the relevant part of an order code.
    /// </summary>
    public class Option
    {
        public String Key;
        public Boolean Value;
        public Option(String key)
        {
            Key = key;
        }
    }
    /// <summary>
    /// Parses the pneumatic order code into interface type, three groups of base flags, module
    /// blocks and valves. Flag lists belong to each instance, so every MPA has its own flags.
    /// </summary>
    public class MPA: PneumaticPart
    {
        /// <summary>
        /// First segment of the pneumatic code, kept as written.
        /// </summary>
        public String InterfaceType;
        /// <summary>
        /// Set to MIPE when the module segment begins with those four letters, otherwise to M.
        /// </summary>
        public String pneumaticInterface;
        // Format MPA/MPAL-{p/m}{interface type}{base option}-[module blocks]-[valve blocks]
       

        private List<Option> _BaseOptions1;
        /// <summary>
        /// Tested against the second segment only; Contains matches each letter anywhere in that
        /// segment, in any order.
        /// </summary>
        public List<Option> BaseOptions1
        {
            get
            {
                if (_BaseOptions1 == null)
                {
                    _BaseOptions1 = new List<Option>();
                    _BaseOptions1.Add(new Option("S"));
                    _BaseOptions1.Add(new Option("T"));
                    _BaseOptions1.Add(new Option("V"));
                    _BaseOptions1.Add(new Option("X"));
                    _BaseOptions1.Add(new Option("G"));
                    _BaseOptions1.Add(new Option("F"));
                    _BaseOptions1.Add(new Option("N"));
                    _BaseOptions1.Add(new Option("J"));
                    _BaseOptions1.Add(new Option("C"));
                    _BaseOptions1.Add(new Option("L"));
                    _BaseOptions1.Add(new Option("K"));
                    _BaseOptions1.Add(new Option("Q"));
                    _BaseOptions1.Add(new Option("P"));
                    _BaseOptions1.Add(new Option("D"));
                }
                return _BaseOptions1;
            }
        }

        private List<Option> _BaseOptions2;
        /// <summary>
        /// Flags from the optional segments between the base-option segment and the module segment;
        /// the last such segment holding D2 or PS decides both flags.
        /// </summary>
        public List<Option> BaseOptions2
        {
            get
            {
                if (_BaseOptions2 == null)
                {
                    _BaseOptions2 = new List<Option>();
                    _BaseOptions2.Add(new Option("D2"));
                    _BaseOptions2.Add(new Option("PS"));
                }
                return _BaseOptions2;
            }
        }

        private List<Option> _BaseOptions3;
        /// <summary>
        /// Same rule as BaseOptions2; as single letters, N, R, V and Y are set by any occurrence in
        /// a qualifying segment.
        /// </summary>
        public List<Option> BaseOptions3
        {
            get
            {
                if (_BaseOptions3 == null)
                {
                    _BaseOptions3 = new List<Option>();
                    _BaseOptions3.Add(new Option("N"));
                    _BaseOptions3.Add(new Option("R"));
                    _BaseOptions3.Add(new Option("V"));
                    _BaseOptions3.Add(new Option("Y"));
                }
                return _BaseOptions3;
            }
        }

        
        public List<MPAModuleBlock> ModuleBlocks = new List<MPAModuleBlock>();

       

        public List<Valve> Valves = new List<Valve>();

        private List<Option> _InterfaceOption;
        /// <summary>
        /// Flags read from the text in front of the first module block type in the module segment.
        /// </summary>
        public List<Option> InterfaceOption
        {
            get
            {
                if (_InterfaceOption == null)
                {
                    _InterfaceOption = new List<Option>();
                    _InterfaceOption.Add(new Option("PE"));
                    _InterfaceOption.Add(new Option("PF"));
                    _InterfaceOption.Add(new Option("PG"));
                    _InterfaceOption.Add(new Option("L"));
                }
                return _InterfaceOption;
            }
        }

        /// <summary>
        /// Segments are used by position: 0 interface type, 1 base options, then any segments up to
        /// the first one starting with M, that segment for module blocks and the next for valves.
        /// Example "MPA-S-MA2AH-2MJ" gives InterfaceType MPA, flag S, blocks A, A, A (H on the
        /// last) and valves M, M, J.
        /// </summary>
        public void Init(string ordercode)
        {
            var segments = ordercode.Split("-+".ToCharArray());
            int segmentCounter = 0;
            InterfaceType = segments[segmentCounter++];
            // The second segment always holds the base options, so every flag of this group is
            // reset from it without a presence check.
            BaseOptions1.ForEach(o => o.Value = segments[segmentCounter].Contains(o.Key));
            segmentCounter++;
            // Requires a later segment starting with M; without one the index runs past the array
            // and throws IndexOutOfRangeException.
            while (!segments[segmentCounter].StartsWith("M"))
            {

                // Flags change only when the segment holds at least one key of this group, so a
                // segment meant for the other group leaves them alone.
                if (BaseOptions2.Exists(o => segments[segmentCounter].Contains(o.Key)))
                {
                    BaseOptions2.ForEach(o => o.Value = segments[segmentCounter].Contains(o.Key));
                }

                if (BaseOptions3.Exists(o => segments[segmentCounter].Contains(o.Key)))
                {
                    BaseOptions3.ForEach(o => o.Value = segments[segmentCounter].Contains(o.Key));
                }
                segmentCounter++;
                

            }

           
            // MIPE is checked first because it also starts with M; the plain branch would leave
            // IPE in front of the block text.
            if (segments[segmentCounter].StartsWith("MIPE"))
            {
                segments[segmentCounter] = segments[segmentCounter].Substring(4);
                pneumaticInterface = "MIPE";
            }
            else
            {
                segments[segmentCounter] = segments[segmentCounter].Substring(1);
                pneumaticInterface = "M";
            }

            ParseModuleBlocks(segments[segmentCounter]);


            segmentCounter++;

            // The valve segment must follow the module segment; a code that ends at the module
            // segment throws IndexOutOfRangeException here.
            ParseValves(segments[segmentCounter]);
        }

        /// <summary>
        /// Reads valve groups: a count, a type code, then option text up to the next type. The
        /// digits ending one valve's option text are the count of the next group, so the count is
        /// read only after option keys are stripped from that text.
        /// </summary>
        private void ParseValves(string rest)
        {
            var multiplier = 1;
            string code = "";
            // Characters before the first valve type, such as a leading count, go into code; if no
            // type ever appears, the whole string is consumed and no valves are added.
            while (!Valve.Types.Exists(x => rest.StartsWith(x)) && rest.Length > 0)
            {
                code += rest.Substring(0, 1);
                rest = rest.Substring(1);

            }

            while (rest.Length > 0)
            {
                multiplier = getValveMultiplier(code);
                // Types are tried longest first, so "JO" wins over "J" and "MS" over "M".
                var valveCode = Valve.Types.OrderByDescending(x => x.Length).FirstOrDefault(x => rest.StartsWith(x));
                // The loop is entered only when rest starts with a valve type, so valveCode is
                // found and not null.
                rest = rest.Substring(valveCode.Length);
                Valve valve = null;
                for (int i = 0; i < multiplier; i++)
                {
                    valve = new Valve(valveCode);
                    Valves.Add(valve);
                }
                code = "";
                // Trace for rest "VE2J" after an M valve: VE is taken as one key, 2 as a single
                // character, and the loop stops at J, leaving code "VE2"; VE is set on that M
                // valve and, with VE stripped, 2 becomes the count of the J group.
                while (!Valve.Types.Exists(x=>rest.StartsWith(x)) && rest.Length > 0)
                {
                    // Whole keys are taken where one matches because some contain letters that
                    // start a valve type; reading "VE" one character at a time would stop at E and
                    // misread it as a new valve. Characters matching no key, such as digits, go
                    // one at a time.
                    var optionKey = valve.Options.Select(o => o.Key).OrderByDescending(k => k.Length).FirstOrDefault(k => rest.StartsWith(k));
                    var take = optionKey != null ? optionKey.Length : 1;
                    code += rest.Substring(0, take);
                    rest = rest.Substring(take);
                    
                }

                // Only the last valve of a group gets its flags; earlier valves of the same count
                // keep all flags false.
                valve.Options.ForEach(o => o.Value = code.Contains(o.Key));
            }
        }

        /// <summary>
        /// Reads module blocks like valves: the text before the first block type sets the interface
        /// flags and may carry a count, and each block's trailing text holds its options plus the
        /// count of the next block group.
        /// </summary>
        private void ParseModuleBlocks(String rest)
        {

            var multiplier = 1;
            
            
            string code = "";
            // Example: for "PE2A" code becomes "PE2", which sets the PE flag and makes the first A
            // group count 2.
            while (!MPAModuleBlock.Types.Exists(mt => rest.StartsWith(mt)) && rest.Length > 0)
            {
                {
                    code += rest.Substring(0, 1);
                    rest = rest.Substring(1);
                }
            }
            

            InterfaceOption.ForEach(o => o.Value = code.Contains(o.Key));


            // Entered only when rest begins with a block type, so typeTmp is found; the four types
            // share no prefix, so their list order doesn't matter.
            while (rest.Length > 0)
            {

                multiplier = getMultiplier(code);
                
                
                var typeTmp = MPAModuleBlock.Types.FirstOrDefault(mt => rest.StartsWith(mt));
                rest = rest.Substring(typeTmp.Length);
                
                
                MPAModuleBlock moduleBlock = null;
                for (int i = 0; i < multiplier; i++)
                {
                    moduleBlock = new MPAModuleBlock(typeTmp);
                    this.ModuleBlocks.Add(moduleBlock);
                }
                code = "";
                // No block option starts with A, B or Q, so reading one character at a time can't
                // cut an option at a block type.
                while (!MPAModuleBlock.Types.Exists(mt => rest.StartsWith(mt)) && rest.Length > 0)
                {
                    code += rest.Substring(0, 1);
                    rest = rest.Substring(1);
                }

                // Flags come from substring tests on the whole trailing text, and only the last
                // block of a group receives them.
                moduleBlock.Options.ForEach(o => o.Value = code.Contains(o.Key));

                if (moduleBlock.Options.First(o => o.Key == "III").Value)
                {
                    moduleBlock.Options.First(o => o.Key == "I").Value = false;
                }
               
            }
            
        }

        /// <summary>
        /// Returns the number formed by the last two characters if both parse, else the last
        /// character, else 1: "H12" gives 12, "H2" gives 2, "H" or an empty string gives 1, and
        /// "123" gives 23.
        /// </summary>
        private int getMultiplier(string lastBlock)
        {
            int tmp;

            int multiplier = 1;
            if (lastBlock.Length >= 2 && int.TryParse(lastBlock.Substring(lastBlock.Length - 2), out tmp))
            {
                return tmp;
            }
            else
            {
                if (lastBlock.Length >= 1 && int.TryParse(lastBlock.Substring(lastBlock.Length - 1), out tmp))
                {
                    return tmp;
                }
            }
            return multiplier;
        }

        /// <summary>
        /// Strips every valve option key before reading the trailing count, because keys such as
        /// V03 or Q15 end in digits that getMultiplier would otherwise take as a count; for "V032",
        /// removing V03 leaves "2", giving 2.
        /// </summary>
        private int getValveMultiplier(string text)
        {
            // A throwaway Valve is built only to read the option key list, which exists per
            // instance.
            foreach (var key in new Valve("").Options.Select(o => o.Key).OrderByDescending(k => k.Length))
            {
                text = text.Replace(key, "");
            }
            return getMultiplier(text);
        }
    }

    /// <summary>
    /// One valve of the pneumatic part: its type code and its own set of option flags.
    /// </summary>
    public class Valve
    {
        public String Type;

        public Valve(String type)
        {
            Type = type;
        }

        private static List<String> _Types;
        /// <summary>
        /// Type codes shared by all valves and built on first read; several are prefixes of others
        /// (J and JO, M with MS and MU, N with NS and NU), so ParseValves picks the longest match.
        /// </summary>
        public static List<String> Types
        {
            get
            {
                if(_Types == null){
                _Types = new List<string>();
                _Types.Add("M");
                _Types.Add("J");
                _Types.Add("JO");
                _Types.Add("N");
                _Types.Add("K");
                _Types.Add("H");
                _Types.Add("B");
                _Types.Add("G");
                _Types.Add("E");
                _Types.Add("D");
                _Types.Add("X");
                _Types.Add("W");
                _Types.Add("A");
                _Types.Add("C");
                _Types.Add("L");
                _Types.Add("I");
                _Types.Add("MS");
                _Types.Add("NS");
                _Types.Add("KS");
                _Types.Add("HS");
                _Types.Add("DS");
                _Types.Add("VV");
                _Types.Add("MU");
                _Types.Add("NU");
                _Types.Add("KU");
                _Types.Add("HU");
                _Types.Add("QA");
                _Types.Add("QB");
                _Types.Add("QC");
                _Types.Add("QD");
                _Types.Add("QE");
                _Types.Add("QF");
                _Types.Add("QG");
                _Types.Add("QH");
                _Types.Add("QK");
                _Types.Add("QL");
                _Types.Add("QM");
                _Types.Add("QN");
                }
                return _Types;
            }
        }

        private List<Option> _Options;
        /// <summary>
        /// Created per valve, so each valve's flags are independent. Some keys end in digits (V03,
        /// Q17) and some contain valve type letters (the E of VE, the M of PM), which is why
        /// ParseValves reads keys whole and getValveMultiplier strips them.
        /// </summary>
        public List<Option> Options
        {
            get
            {
                if (_Options == null)
                {
                    _Options = new List<Option>();
                    _Options.Add(new Option("VP"));
                    _Options.Add(new Option("V03"));
                    _Options.Add(new Option("V05"));
                    _Options.Add(new Option("V07"));
                    _Options.Add(new Option("V10"));
                    _Options.Add(new Option("V12"));
                    _Options.Add(new Option("V15"));
                    _Options.Add(new Option("V17"));
                    _Options.Add(new Option("QP"));
                    _Options.Add(new Option("Q03"));
                    _Options.Add(new Option("Q05"));
                    _Options.Add(new Option("Q07"));
                    _Options.Add(new Option("Q10"));
                    _Options.Add(new Option("Q12"));
                    _Options.Add(new Option("Q15"));
                    _Options.Add(new Option("Q17"));
                    _Options.Add(new Option("PA"));
                    _Options.Add(new Option("PB"));
                    _Options.Add(new Option("PC"));
                    _Options.Add(new Option("PF"));
                    _Options.Add(new Option("PG"));
                    _Options.Add(new Option("PH"));
                    _Options.Add(new Option("PK"));
                    _Options.Add(new Option("PL"));
                    _Options.Add(new Option("PM"));
                    _Options.Add(new Option("PN"));
                    _Options.Add(new Option("PV"));
                    _Options.Add(new Option("PS"));
                    _Options.Add(new Option("T"));
                    _Options.Add(new Option("VE"));
                    _Options.Add(new Option("VD"));
                    _Options.Add(new Option("VF"));
                    _Options.Add(new Option("VB"));
                    _Options.Add(new Option("VC"));
                    _Options.Add(new Option("ZQ"));
                    _Options.Add(new Option("ZS"));
                }
                return _Options;
            }
        }
    }

    /// <summary>
    /// One module block of the pneumatic part: its type code and its own option flags.
    /// </summary>
    public class MPAModuleBlock
    {
        public String Type;
        /// <summary>
        /// Set when the class is initialised rather than on first read; these four codes are the
        /// only texts that start a new block.
        /// </summary>
        public static List<String> Types = new List<string>() { "A", "B", "QX", "QZ" };

        public MPAModuleBlock(String type)
        {
            Type = type;
        }

        private List<Option> _Options;
        public List<Option> Options
        {
            get
            {
                if (_Options == null)
                {
                    _Options = new List<Option>();
                    _Options.Add(new Option("H"));
                    _Options.Add(new Option("J"));
                    _Options.Add(new Option("I"));
                    _Options.Add(new Option("III"));
                    _Options.Add(new Option("S"));
                    _Options.Add(new Option("T"));
                    _Options.Add(new Option("R"));
                    _Options.Add(new Option("U"));
                    _Options.Add(new Option("V"));
                    _Options.Add(new Option("W"));
                    _Options.Add(new Option("PE"));
                    _Options.Add(new Option("PF"));
                    _Options.Add(new Option("PG"));
                    _Options.Add(new Option("L"));
                    _Options.Add(new Option("N"));
                    _Options.Add(new Option("K"));
                }
                return _Options;
            }
        }
    }

    /// <summary>
    /// Implemented by MPA; CPXTerminal creates one only for interface D or F and then calls Init
    /// with the pneumatic order code.
    /// </summary>
    public interface PneumaticPart
    {
        void Init(String ordercode);
    } 

}
