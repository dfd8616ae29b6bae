/*
 * Turns a system-definition source stream into a filled FTLParserContext, then adds built-in
 * types, routines and tooltip keys to its symbol tree. The constructor seeds the base types and
 * constants before any parsing. Parse then opens a reader, builds a lexer and runs the descent
 * parse → expr → globalBlock, or the FTLParserContext helpers for BLOCK and PROGRAM. After that it
 * adds tooltip keys, creates the built-in routines and calls ReparseRedefinables. The grammar
 * methods share the lexer and the globalUsed flag, and they put syntax problems into
 * Context.Errors instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;
using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;
using ErrorState = Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities.ErrorState;
namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser
{
	/// <summary>
	/// One instance is tied to one stream. Parse disposes that stream through its reader, and
	/// globalUsed is never cleared, so a second Parse call does not start from a fresh state.
	/// </summary>
	public class FTLSystemParser
	{
		#region Private Attributes

		/// <summary>
		/// Set by the first GLOBAL keyword. Any later GLOBAL in the same source makes expr return
		/// an UnexpectedToken error.
		/// </summary>
		private bool globalUsed;
		/// <summary>
		/// Supplied by the constructor and only read when Parse runs. A null value is reported
		/// there, not at construction.
		/// </summary>
		private readonly Stream source;
		/// <summary>
		/// Assigned inside Parse's using statement and disposed when that statement ends, which
		/// also disposes the source stream.
		/// </summary>
		private StreamReader reader;
		/// <summary>
		/// Created once per Parse. Every grammar method reads Lookahead and Token from it and
		/// advances it with Match, so they must run in the order the parse calls them.
		/// </summary>
		private FTLLexer lexer;
		/// <summary>
		/// Created before init runs, so the built-in types already sit in its symbol tree when the
		/// parsed source refers to them.
		/// </summary>
		private readonly FTLParserContext context;

		#endregion

		#region Properties

		/// <summary>
		/// Exposes the collected symbols, unknown types and errors. They are complete only after
		/// Parse returns.
		/// </summary>
		public FTLParserContext Context
		{
			get { return context; }
		}

		#endregion

		#region Grammar Parser

		/// <summary>
		/// Top-level statement loop. It skips newline tokens and hands each statement that starts
		/// with an identifier to expr. It ends on DONE, on the first error (which it records), or
		/// on any other token kind, which ends the parse without an error entry.
		/// </summary>
		private void parse()
		{
			// Each pass consumes at least one token through expr or Match, so the loop moves
			// toward DONE.
			while (lexer.Lookahead != FTLLexer.Symbol.DONE)
			{
				if (lexer.Lookahead == FTLLexer.Symbol.ID)
				{
					ErrorEntry err = expr();
					if (err != null)
					{
						// Only the first error is kept. Parsing stops here, so later statements
						// are never checked.
						context.Errors.Add(err);
						return;
					}
				}
				else if (lexer.Lookahead == FTLLexer.Symbol.NEWLINE)
				{
					lexer.Match(FTLLexer.Symbol.NEWLINE);
					continue;
				}
				else
					return;
			}

			// Prints each unknown type name once for every place it occurred. The key is the type
			// name and the list holds its occurrences.
			foreach (KeyValuePair<string, List<UnknownFTLTypeEntry>> kvp in Context.UnknownTypes)
			{
				foreach (UnknownFTLTypeEntry et in kvp.Value)
					Debug.WriteLine("Unknown Type: " + kvp.Key + " - Line: " + et.Line + " - startColumn: " + et.startColumn);
			}

			foreach (ErrorEntry err in Context.Errors)
				Debug.WriteLine("Error: " + err.Message + " - Line: " + err.Line + " - startColumn: " + err.StartColumn);
		}

		/// <summary>
		/// Dispatches on the keyword text of the current identifier token. It returns null on
		/// success and otherwise passes on the first ErrorEntry from the sub-parser unchanged.
		/// </summary>
		private ErrorEntry expr()
		{
			ErrorEntry err;

			if (lexer.Lookahead == FTLLexer.Symbol.ID)
			{
				switch (lexer.Token)
				{
					case "GLOBAL":
						// The flag is set before globalBlock runs, so even a GLOBAL block that
						// fails to parse counts as the single allowed one.
						if (globalUsed)
							return lexer.CreateErrorEntry(ErrorState.UnexpectedToken,
								"GLOBAL block defined twice!");
						globalUsed = true;
						err = globalBlock();
						if (err != null)
							return err;
						break;
					case "BLOCK":
						// BLOCK and PROGRAM are parsed by static helpers on FTLParserContext,
						// which receive the shared lexer and context. Blocks found at top level
						// get System scope.
						err = FTLParserContext.parseComplexTypeBlock(lexer, Context,
							FTLEntity.Scopes.System);
						if (err != null)
							return err;
						break;
					case "PROGRAM":
						err = FTLParserContext.program(lexer, Context);
						if (err != null)
							return err;
						break;
					default:
						// Any other identifier at statement start, for example a misspelt keyword,
						// becomes a syntax error, and parse then stops.
						return lexer.CreateSyntaxError();
				}
			}
			else
				return lexer.CreateSyntaxError();

			return null;
		}

		/// <summary>
		/// Consumes the GLOBAL keyword, then calls BlockContents repeatedly until it sees
		/// END_GLOBAL or end of input, and finally consumes the closing identifier. The three flags
		/// are passed by ref, so the state that one BlockContents call records is still visible to
		/// the following calls inside the same GLOBAL block.
		/// </summary>
		private ErrorEntry globalBlock()
		{
			ErrorEntry err = null;
			bool cvaUsed = false;
			bool nrfUsed = false;
			bool isRedefinable = false;

			lexer.Match(FTLLexer.Symbol.ID);

			// The loop also stops at DONE, so input that ends without END_GLOBAL leaves the loop
			// and reaches the Match below with the lexer at end of input.
			while (err == null && !(lexer.Token.Equals("END_GLOBAL") || lexer.Lookahead == FTLLexer.Symbol.DONE))
				err = FTLParserContext.BlockContents(lexer, Context, Context.SymbolTree,
					FTLEntity.Scopes.System, ref cvaUsed, ref nrfUsed, ref isRedefinable);

			if (err != null)
				return err;

			// Consumes END_GLOBAL. The method returns null here because a non-null err has already
			// returned above.
			lexer.Match(FTLLexer.Symbol.ID);

			return err;
		}

		#endregion

		#region Constructors and Destructors

		/*
		* This Constructor instantiates a new FTLParser, which manages the reading of the FTL Code and the syntax checking
		* at the source given in parameter s.
		*/

		public FTLSystemParser(Stream s)
		{
			// Only stored here. The stream is not read until Parse runs.
			source = s;
			context = new FTLParserContext();
			// Runs in the constructor so that BOOL, ANY, DINT, DWORD, REAL, STRING, TRUE, FALSE,
			// FTL_REF and FTL_ARRAY are registered before the source is parsed.
			init();
		}

		#endregion

		#region Public Methods

		/*
		 * Parse starts the parsing progress
		 * by parsing the source Stream given after the creation
		 * of the FTLParser
		 */

		public void Parse()
		{
			// A null source is reported by throwing, unlike syntax problems, which go into
			// Context.Errors.
			if (source != null)
			{
				try
				{
					// Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on
					// .NET Core and later, so which bytes count as valid depends on the runtime.
					using (reader = new StreamReader(source, Encoding.Default))
					{
						lexer = new FTLLexer(reader);
						parse();
						// Runs even when parse stopped at a recorded error, so the built-ins and
						// tooltip keys are added to a partly filled tree as well.
						presetBuildInFunctions();
						// Runs last, after the built-in routines from presetBuildInFunctions are
						// in the tree.
						context.ReparseRedefinables();
					}
				}
				catch (Exception e)
				{
					// Any exception from reading, lexing or the post-parse steps ends up here. The
					// message goes to the console, and Parse itself does not throw.
					Console.Write("The file could not be read: ");
					Console.WriteLine(e.Message);
					// The parse stopped early; an error entry keeps the partial context from
					// passing as complete.
					if (lexer != null)
						context.Errors.Add(lexer.CreateErrorEntry(ErrorState.SyntaxError, e.Message));
				}
			}
			else
				throw new ArgumentException("Source is null");
		}

		#endregion

		#region Build-in Functions

		/// <summary>
		/// Order matters because later entries refer to earlier objects. BOOL types TRUE and FALSE,
		/// and ANY is both the target of FTL_REF and the element type of FTL_ARRAY. ANY, FTL_REF
		/// and FTL_ARRAY all get the no_var attribute.
		/// </summary>
		private void init()
		{
			var BOOL = new FTLTypeBool();
			var ANY = new FTLTypeAny();
			ANY.AddAttribute("no_var", null);
			var DINT = new FTLTypeDInt();
			var DWORD = new FTLTypeDWord();
			var REAL = new FTLTypeReal();
			var STRING = new FTLTypeString();

			Context.SymbolTree.AddType(BOOL);
			Context.SymbolTree.AddType(ANY);
			Context.SymbolTree.AddType(DINT);
			Context.SymbolTree.AddType(DWORD);
			Context.SymbolTree.AddType(REAL);
			Context.SymbolTree.AddType(STRING);

			// Both constants have System scope, position 0, and an initialisation whose text
			// matches their own name.
			var TRUE = new FTLConstant("TRUE", Context.SymbolTree, FTLEntity.Scopes.System, 0, BOOL, false, new FTLInitialisationBasic("TRUE", BOOL));
			var FALSE = new FTLConstant("FALSE", Context.SymbolTree, FTLEntity.Scopes.System, 0, BOOL, false, new FTLInitialisationBasic("FALSE", BOOL));
			Context.SymbolTree.AddMember(TRUE);
			Context.SymbolTree.AddMember(FALSE);

			// Aliases ANY under the name FTL_REF. MAPX later looks up that name for its return
			// type.
			var FTL_REF = new FTLTypeAlias("FTL_REF", FTLEntity.Scopes.System, ANY, 0);
			FTL_REF.AddAttribute("no_var", null);
			Context.SymbolTree.AddType(FTL_REF);

			// Describes a single dimension that starts at index 0 and holds one field, with "1" as
			// its text, so FTL_ARRAY is a one-element array over ANY.
			FTLTypeArray.FTLArrayDimension newDim = new FTLTypeArray.FTLArrayDimension {BaseVal = 0, DimText = "1", NumFields = 1};
			var dimensions = new List<FTLTypeArray.FTLArrayDimension> {newDim};

			// HIGH and LOW use this type for their parameter.
			var FTLArray = new FTLTypeArray("FTL_ARRAY", FTLEntity.Scopes.System, 0, ANY, dimensions, false, false);
			FTLArray.AddAttribute("no_var", null);
			Context.SymbolTree.AddType(FTLArray);

		}

		/// <summary>
		/// Order matters. The two tooltip passes run first, so they only label types and routines
		/// that already exist: those from init and from the parsed source. The routines created
		/// afterwards set their own routinecomment and are never reset to ToolTip_NotAvailable by
		/// the default cases.
		/// </summary>
		private void presetBuildInFunctions()
		{
			addAllRoutineComments();
			addAllTypeComments();
			createRoutine_MAPX();
			createRoutine_MAP();
			createShiftAndRotateRoutines();
			createHighLowRoutines();
			createStrRoutine();
			createChrRoutine();
			createOrdRoutine();
			createIsMappedRoutine();
			disinviteUnwantedGuests();

		}

		/// <summary>
		/// Builds MAPX(Refname: STRING): FTL_REF and marks it builtIn. The lookups depend on init
		/// having registered STRING and FTL_REF.
		/// </summary>
		private void createRoutine_MAPX()
		{
			var paramsMAPX = new List<FTLRoutineParameter>(1);

			var stringType = (FTLTypeString) Context.SymbolTree.LookupType("STRING");
			paramsMAPX.Add(new FTLRoutineParameter("Refname", stringType, FTLRoutineParameter.ParameterModifier.None, false, 0));

			FTLType retTypeMAPX = Context.SymbolTree.LookupType("FTL_REF");

			var mapXRoutine = new FTLRoutine("MAPX", FTLEntity.Scopes.System, retTypeMAPX, 0, paramsMAPX);
			mapXRoutine.AddAttribute("routinecomment", "RoutineToolTip_MAPX");
			mapXRoutine.AddAttribute("builtIn", null);
			Context.SymbolTree.AddRoutine(mapXRoutine);
		}

		/// <summary>
		/// Builds MAP(RefVar: ANY): ANY with the builtIn attribute. Both the parameter type and the
		/// return type come from the ANY that init registered.
		/// </summary>
		private void createRoutine_MAP()
		{
			var paramsMAP = new List<FTLRoutineParameter>(1);

			var anyType = (FTLTypeAny) Context.SymbolTree.LookupType("ANY");
			paramsMAP.Add( new FTLRoutineParameter("RefVar", anyType, FTLRoutineParameter.ParameterModifier.None, false, 0));

			FTLType retTypeMAP = Context.SymbolTree.LookupType("ANY");

			var mapRoutine = new FTLRoutine("MAP", FTLEntity.Scopes.System, retTypeMAP, 0, paramsMAP);
			mapRoutine.AddAttribute("routinecomment", "RoutineToolTip_MAP");
			mapRoutine.AddAttribute("builtIn", null);
			Context.SymbolTree.AddRoutine(mapRoutine);
		}
		/// <summary>
		/// Builds IS_MAPPED(RefVar: ANY): BOOL. Like MAPX and MAP, it carries builtIn rather than a
		/// macro attribute.
		/// </summary>
		private void createIsMappedRoutine()
		{
			var paramsIsMapped = new List<FTLRoutineParameter>(1);

			var anyType = (FTLTypeAny) Context.SymbolTree.LookupType("ANY");
			paramsIsMapped.Add(new FTLRoutineParameter("RefVar", anyType, FTLRoutineParameter.ParameterModifier.None, false, 0));

			FTLType retTypeIsMapped = Context.SymbolTree.LookupType("BOOL");

			var isMappedRoutine = new FTLRoutine("IS_MAPPED", FTLEntity.Scopes.System, retTypeIsMapped, 0, paramsIsMapped);
			isMappedRoutine.AddAttribute("routinecomment", "RoutineToolTip_IS_MAPPED");
			isMappedRoutine.AddAttribute("builtIn", null);
			Context.SymbolTree.AddRoutine(isMappedRoutine);
		}

		/// <summary>
		/// Each of the four routines comes from the same factory, so they differ only in name and
		/// tooltip key.
		/// </summary>
		private void createShiftAndRotateRoutines()
		{
			// "SHR", "SHL", "ROL" "ROR" routine creation

			FTLRoutine _SHR = createShiftAndRotateRoutine("SHR", "RoutineToolTip_SHR");
			Context.SymbolTree.AddRoutine(_SHR);

			FTLRoutine _SHL = createShiftAndRotateRoutine("SHL", "RoutineToolTip_SHL");
			Context.SymbolTree.AddRoutine(_SHL);

			FTLRoutine _ROR = createShiftAndRotateRoutine("ROR", "RoutineToolTip_ROR");
			Context.SymbolTree.AddRoutine(_ROR);

			FTLRoutine _ROL = createShiftAndRotateRoutine("ROL", "RoutineToolTip_ROL");
			Context.SymbolTree.AddRoutine(_ROL);
		}

		/// <summary>
		/// Builds STR(expression: ANY): STRING. It carries the macro attribute
		/// SYSTEMFUNCTIONS.BITMAN instead of builtIn.
		/// </summary>
		private void createStrRoutine()
		{
			// "STR" routine creation

			var paramsSTR = new List<FTLRoutineParameter>(1);

			var anyType = (FTLTypeAny) Context.SymbolTree.LookupType("ANY");
			var stringType = (FTLTypeString) Context.SymbolTree.LookupType("STRING");
			paramsSTR.Add(new FTLRoutineParameter("expression", anyType, FTLRoutineParameter.ParameterModifier.None, false, 0));
			FTLType retTypeSTR = stringType;

			var strRoutine = new FTLRoutine("STR", FTLEntity.Scopes.System, retTypeSTR, 0, paramsSTR);
			strRoutine.AddAttribute("routinecomment", "RoutineToolTip_STR");
			strRoutine.AddAttribute("macro", "SYSTEMFUNCTIONS.BITMAN");
			Context.SymbolTree.AddRoutine(strRoutine);
		}

		/// <summary>
		/// Builds CHR(charCode: DINT): STRING with macro SYSTEMFUNCTIONS.BITMAN. ORD below is its
		/// counterpart, with the parameter and return types swapped.
		/// </summary>
		private void createChrRoutine()
		{
			// "CHR" routine creation

			var paramsCHR = new List<FTLRoutineParameter>(1);

			var dintType = (FTLTypeDInt) Context.SymbolTree.LookupType("DINT");
			var stringType = (FTLTypeString) Context.SymbolTree.LookupType("STRING");
			paramsCHR.Add(new FTLRoutineParameter("charCode", dintType, FTLRoutineParameter.ParameterModifier.None, false, 0));
			FTLType retTypeCHR = stringType;

			var chrRoutine = new FTLRoutine("CHR", FTLEntity.Scopes.System, retTypeCHR, 0, paramsCHR);
			chrRoutine.AddAttribute("routinecomment", "RoutineToolTip_CHR");
			chrRoutine.AddAttribute("macro", "SYSTEMFUNCTIONS.BITMAN");
			Context.SymbolTree.AddRoutine(chrRoutine);
		}

		/// <summary>
		/// Builds ORD(charStr: STRING): DINT with macro SYSTEMFUNCTIONS.BITMAN.
		/// </summary>
		private void createOrdRoutine()
		{
			// "ORD" routine creation

			var paramsORD = new List<FTLRoutineParameter>(1);

			var dintType = (FTLTypeDInt) Context.SymbolTree.LookupType("DINT");
			var stringType = (FTLTypeString) Context.SymbolTree.LookupType("STRING");
			paramsORD.Add(new FTLRoutineParameter("charStr", stringType, FTLRoutineParameter.ParameterModifier.None, false, 0));
			FTLType retTypeORD = dintType;

			var ordRoutine = new FTLRoutine("ORD", FTLEntity.Scopes.System, retTypeORD, 0, paramsORD);
			ordRoutine.AddAttribute("routinecomment", "RoutineToolTip_ORD");
			ordRoutine.AddAttribute("macro", "SYSTEMFUNCTIONS.BITMAN");
			Context.SymbolTree.AddRoutine(ordRoutine);
		}

		/// <summary>
		/// Builds HIGH and LOW with one FTL_ARRAY parameter and a DINT result. Both are given the
		/// same parameter list object. Their macro attribute is SYSTEMFUNCTIONS, not
		/// SYSTEMFUNCTIONS.BITMAN.
		/// </summary>
		private void createHighLowRoutines()
		{
			// "HIGH", "LOW" routine creation

			var paramsHIGH_LOW = new List<FTLRoutineParameter>(1);

			var dintType = (FTLTypeDInt) Context.SymbolTree.LookupType("DINT");
			var arrayType = (FTLTypeArray) Context.SymbolTree.LookupType("FTL_ARRAY");
			paramsHIGH_LOW.Add(new FTLRoutineParameter("ArrayVar", arrayType, FTLRoutineParameter.ParameterModifier.None, false, 0));
			FTLType retTypeHIGH_LOW = dintType;

			var highRoutine = new FTLRoutine("HIGH", FTLEntity.Scopes.System, retTypeHIGH_LOW, 0, paramsHIGH_LOW);
			highRoutine.AddAttribute("routinecomment", "RoutineToolTip_HIGH");
			highRoutine.AddAttribute("macro", "SYSTEMFUNCTIONS");
			Context.SymbolTree.AddRoutine(highRoutine);

			var lowRoutine = new FTLRoutine("LOW", FTLEntity.Scopes.System, retTypeHIGH_LOW, 0, paramsHIGH_LOW);
			lowRoutine.AddAttribute("routinecomment", "RoutineToolTip_LOW");
			lowRoutine.AddAttribute("macro", "SYSTEMFUNCTIONS");
			Context.SymbolTree.AddRoutine(lowRoutine);
		}

		/// <summary>
		/// Returns a routine without registering it, and the caller adds it to the tree. For
		/// example, ("SHR", "RoutineToolTip_SHR") yields SHR(Value: DWORD, Count: DINT): DWORD with
		/// macro SYSTEMFUNCTIONS.BITMAN.
		/// </summary>
		private FTLRoutine createShiftAndRotateRoutine(string name, string comment)
		{
			var paramsSROR = new List<FTLRoutineParameter>(2);

			var dwordType = (FTLTypeDWord) Context.SymbolTree.LookupType("DWORD");
			var dintType = (FTLTypeDInt) Context.SymbolTree.LookupType("DINT");
			paramsSROR.Add(new FTLRoutineParameter("Value", dwordType, FTLRoutineParameter.ParameterModifier.None, false, 0));
			paramsSROR.Add(new FTLRoutineParameter("Count", dintType, FTLRoutineParameter.ParameterModifier.None, false, 0));
			FTLType retTypeSROR = dwordType;

			var shiftAndRotateRoutine = new FTLRoutine(name, FTLEntity.Scopes.System, retTypeSROR, 0, paramsSROR);
			shiftAndRotateRoutine.AddAttribute("routinecomment", comment);
			shiftAndRotateRoutine.AddAttribute("macro", "SYSTEMFUNCTIONS.BITMAN");

			return shiftAndRotateRoutine;
		}

		/// <summary>
		/// Adds hide=TRUE to a constant named exactly KAIROVersion, but only if it has no hide
		/// attribute yet, so an existing hide value is left alone. If the parsed source defines no
		/// such constant, nothing changes.
		/// </summary>
		private void disinviteUnwantedGuests()
		{
			foreach (FTLConstant constant in Context.SymbolTree.Constants)
			{
				if (constant.Name.Equals("KAIROVersion") && !constant.ContainsAttribute("hide"))
				{
					constant.AddAttribute("hide", "TRUE");
				}
			}
		}

		#endregion

		#region ToolTip Texts

		/// <summary>
		/// Gives every routine in the tree at this point a tooltip key. The match on the name is
		/// case-sensitive, so "Lin" gets RoutineToolTip_Lin while "LIN" falls to
		/// ToolTip_NotAvailable. Only the names listed here get their own key, and every other
		/// routine gets the default.
		/// </summary>
		private void addAllRoutineComments()
		{
			foreach (FTLRoutine routine in Context.SymbolTree.Routines)
			{
				switch (routine.Name)
				{
					case "ABS":
						routine.AddAttribute("routinecomment", "RoutineToolTip_ABS");
						break;
					case "Acc":
						routine.AddAttribute("routinecomment", "RoutineToolTip_Acc");
						break;
					case "ACOS":
						routine.AddAttribute("routinecomment", "RoutineToolTip_ACOS");
						break;
					case "ACOT":
						routine.AddAttribute("routinecomment", "RoutineToolTip_ACOT");
						break;
					case "ASIN":
						routine.AddAttribute("routinecomment", "RoutineToolTip_ASIN");
						break;
					case "ATAN":
						routine.AddAttribute("routinecomment", "RoutineToolTip_ATAN");
						break;
					case "ATAN2":
						routine.AddAttribute("routinecomment", "RoutineToolTip_ATAN2");
						break;
					case "CircIp":
						routine.AddAttribute("routinecomment", "RoutineToolTip_CircIp");
						break;
					case "COS":
						routine.AddAttribute("routinecomment", "RoutineToolTip_COS");
						break;
					case "COT":
						routine.AddAttribute("routinecomment", "RoutineToolTip_COT");
						break;
					case "DynOvr":
						routine.AddAttribute("routinecomment", "RoutineToolTip_DynOvr");
						break;
					case "EXP":
						routine.AddAttribute("routinecomment", "RoutineToolTip_EXP");
						break;
					case "IsAxisReferenced":
						routine.AddAttribute("routinecomment", "RoutineToolTip_IsAxisReferenced");
						break;
					case "Jerk":
						routine.AddAttribute("routinecomment", "RoutineToolTip_Jerk");
						break;
					case "Lin":
						routine.AddAttribute("routinecomment", "RoutineToolTip_Lin");
						break;
					case "LinRel":
						routine.AddAttribute("routinecomment", "RoutineToolTip_LinRel");
						break;
					case "LinToCircIp":
						routine.AddAttribute("routinecomment", "RoutineToolTip_LinToCircIp");
						break;
					case "LN":
						routine.AddAttribute("routinecomment", "RoutineToolTip_LN");
						break;
					case "MoveAxisCart":
						routine.AddAttribute("routinecomment", "RoutineToolTip_MoveAxisCart");
						break;
					case "MoveAxisPtp":
						routine.AddAttribute("routinecomment", "RoutineToolTip_MoveAxisPtp");
						break;
					case "Ovr":
						routine.AddAttribute("routinecomment", "RoutineToolTip_Ovr");
						break;
					case "OvlCart":
						routine.AddAttribute("routinecomment", "RoutineToolTip_OvlCart");
						break;
					case "OvlVel":
						routine.AddAttribute("routinecomment", "RoutineToolTip_OvlVel");
						break;
					case "OvlWrist":
						routine.AddAttribute("routinecomment", "RoutineToolTip_OvlWrist");
						break;
					case "ProgHold":
						routine.AddAttribute("routinecomment", "RoutineToolTip_ProgHold");
						break;
					case "Ptp":
						routine.AddAttribute("routinecomment", "RoutineToolTip_Ptp");
						break;
					case "PtpRel":
						routine.AddAttribute("routinecomment", "RoutineToolTip_PtpRel");
						break;
					case "PtpToCircIp":
						routine.AddAttribute("routinecomment", "RoutineToolTip_PtpToCircIp");
						break;
					case "Ramp":
						routine.AddAttribute("routinecomment", "RoutineToolTip_Ramp");
						break;
					case "ReadActualPos":
						routine.AddAttribute("routinecomment", "RoutineToolTip_ReadActualPos");
						break;
					case "ReadTargetPos":
						routine.AddAttribute("routinecomment", "RoutineToolTip_ReadTargetPos");
						break;
					case "RefAxis":
						routine.AddAttribute("routinecomment", "RoutineToolTip_RefAxis");
						break;
					case "RefAxisAsync":
						routine.AddAttribute("routinecomment", "RoutineToolTip_RefAxisAsync");
						break;
					case "SavePosition":
						routine.AddAttribute("routinecomment", "RoutineToolTip_SavePosition");
						break;
					case "SetError":
						routine.AddAttribute("routinecomment", "RoutineToolTip_SetError");
						break;
					case "SetInfo":
						routine.AddAttribute("routinecomment", "RoutineToolTip_SetInfo");
						break;
					case "SetRefSys":
						routine.AddAttribute("routinecomment", "RoutineToolTip_SetRefSys");
						break;
					case "SetRefSys3P":
						routine.AddAttribute("routinecomment", "RoutineToolTip_SetRefSys3P");
						break;
					case "SetRefSysWorld":
						routine.AddAttribute("routinecomment", "RoutineToolTip_SetRefSysWorld");
						break;
					case "SetWarning":
						routine.AddAttribute("routinecomment", "RoutineToolTip_SetWarning");
						break;
					case "SIN":
						routine.AddAttribute("routinecomment", "RoutineToolTip_SIN");
						break;
					case "SQRT":
						routine.AddAttribute("routinecomment", "RoutineToolTip_SQRT");
						break;
					case "StopMove":
						routine.AddAttribute("routinecomment", "RoutineToolTip_StopMove");
						break;
					case "TAN":
						routine.AddAttribute("routinecomment", "RoutineToolTip_TAN");
						break;
					case "Time":
						routine.AddAttribute("routinecomment", "RoutineToolTip_Time");
						break;
					case "TimeToStr":
						routine.AddAttribute("routinecomment", "RoutineToolTip_TimeToStr");
						break;
					case "Tool":
						routine.AddAttribute("routinecomment", "RoutineToolTip_Tool");
						break;
					case "Vel":
						routine.AddAttribute("routinecomment", "RoutineToolTip_Vel");
						break;
					case "VconstOff":
						routine.AddAttribute("routinecomment", "RoutineToolTip_VconstOff");
						break;
					case "VconstOn":
						routine.AddAttribute("routinecomment", "RoutineToolTip_VconstOn");
						break;
					case "WaitRefFinished":
						routine.AddAttribute("routinecomment", "RoutineToolTip_WaitRefFinished");
						break;
					case "WaitTime":
						routine.AddAttribute("routinecomment", "RoutineToolTip_WaitTime");
						break;
					case "WaitOnPath":
						routine.AddAttribute("routinecomment", "RoutineToolTip_WaitOnPath");
						break;
					case "WaitOnPos":
						routine.AddAttribute("routinecomment", "RoutineToolTip_WaitOnPos");
						break;
					case "StopProgram":
						routine.AddAttribute("routinecomment", "RoutineToolTip_StopProgram");
						break;
					case "GetManualModeActive":
						routine.AddAttribute("routinecomment", "RoutineToolTip_GetManualModeActive");
						break;
					case "GetAutoModeActive":
						routine.AddAttribute("routinecomment", "RoutineToolTip_GetAutoModeActive");
						break;
					case "LoadProgram":
						routine.AddAttribute("routinecomment", "RoutineToolTip_LoadProgram");
						break;
					case "SetRefSysDyn":
						routine.AddAttribute("routinecomment", "RoutineToolTip_SetRefSysDyn");
						break;
					case "WaitOnMainRun":
						routine.AddAttribute("routinecomment", "RoutineToolTip_WaitOnMainRun");
						break;
					case "SetBit":
						routine.AddAttribute("routinecomment", "RoutineToolTip_SetBit");
						break;
					case "ResetBit":
						routine.AddAttribute("routinecomment", "RoutineToolTip_ResetBit");
						break;
					case "CheckBit":
						routine.AddAttribute("routinecomment", "RoutineToolTip_CheckBit");
						break;
					case "OnParameter":
						routine.AddAttribute("routinecomment", "RoutineToolTip_OnParameter");
						break;
					case "OnDistance":
						routine.AddAttribute("routinecomment", "RoutineToolTip_OnDistance");
						break;
					case "OnPlane":
						routine.AddAttribute("routinecomment", "RoutineToolTip_OnPlane");
						break;
					case "GetRobotMode":
						routine.AddAttribute("routinecomment", "RoutineToolTip_GetRobotMode");
						break;
					case "SetRobotMode":
						routine.AddAttribute("routinecomment", "RoutineToolTip_SetRobotMode");
						break;
					default:
						routine.AddAttribute("routinecomment", "ToolTip_NotAvailable");
						break;
				}
			}
		}

		/// <summary>
		/// Gives every type a tooltip key. ANY, FTL_REF and FTL_ARRAY from init fall to the
		/// default. For the listed device-like types it also labels their member routines.
		/// </summary>
		private void addAllTypeComments()
		{
			// The array is taken once, before the loop starts adding attributes to the types.
			FTLType[] allTypes = Context.SymbolTree.Types;
			foreach (FTLType type in allTypes)
			{
				switch (type.Name)
				{
					case "AIN":
						type.AddAttribute("typecomment", "TypeToolTip_AIN");
						// The explicit cast throws InvalidCastException if a type named AIN is not
						// an FTLTypeBlock. Parse catches that exception, and the remaining steps
						// of presetBuildInFunctions are then skipped.
						addSubRoutineComments((FTLTypeBlock)type);
						break;
					case "ANIO":
						type.AddAttribute("typecomment", "TypeToolTip_ANIO");
						addSubRoutineComments((FTLTypeBlock)type);
						break;
					case "AOUT":
						type.AddAttribute("typecomment", "TypeToolTip_AOUT");
						addSubRoutineComments((FTLTypeBlock)type);
						break;
					case "AXISDIST":
						type.AddAttribute("typecomment", "TypeToolTip_AXISDIST");
						break;
					case "AXISPOS":
						type.AddAttribute("typecomment", "TypeToolTip_AXISPOS");
						break;
					case "BOOL":
						type.AddAttribute("typecomment", "TypeToolTip_BOOL");
						break;
					case "CARTDIST":
						type.AddAttribute("typecomment", "TypeToolTip_CARTDIST");
						break;
					case "CARTPOS":
						type.AddAttribute("typecomment", "TypeToolTip_CARTPOS");
						break;
					case "CONVEYOR":
						type.AddAttribute("typecomment", "TypeToolTip_CONVEYOR");
						addSubRoutineComments((FTLTypeBlock)type);
						break;
					case "CLOCK":
						type.AddAttribute("typecomment", "TypeToolTip_CLOCK");
						addSubRoutineComments((FTLTypeBlock)type);
						break;
					case "COPDEVICE":
						type.AddAttribute("typecomment", "TypeToolTip_COPDEVICE");
						addSubRoutineComments((FTLTypeBlock)type);
						break;
					case "DIGIO":
						type.AddAttribute("typecomment", "TypeToolTip_DIGIO");
						addSubRoutineComments((FTLTypeBlock)type);
						break;
					case "DIN":
						type.AddAttribute("typecomment", "TypeToolTip_DIN");
						addSubRoutineComments((FTLTypeBlock)type);
						break;
					case "DINT":
						type.AddAttribute("typecomment", "TypeToolTip_DINT");
						break;
					case "DOUT":
						type.AddAttribute("typecomment", "TypeToolTip_DOUT");
						addSubRoutineComments((FTLTypeBlock)type);
						break;
					case "DWORD":
						type.AddAttribute("typecomment", "TypeToolTip_DWORD");
						break;
					case "ENCODER":
						type.AddAttribute("typecomment", "TypeToolTip_ENCODER");
						addSubRoutineComments((FTLTypeBlock)type);
						break;
					case "REAL":
						type.AddAttribute("typecomment", "TypeToolTip_REAL");
						break;
					case "REFDATA":
						type.AddAttribute("typecomment", "TypeToolTip_REFDATA");
						break;
					case "REFSYS3P":
						type.AddAttribute("typecomment", "TypeToolTip_REFSYS3P");
						break;
					case "REFSYSDATA":
						type.AddAttribute("typecomment", "TypeToolTip_REFSYSDATA");
						break;
					case "REFSYSVAR":
						type.AddAttribute("typecomment", "TypeToolTip_REFSYSVAR");
						break;
					case "STRING":
						type.AddAttribute("typecomment", "TypeToolTip_STRING");
						break;
					case "TCPTOOL":
						type.AddAttribute("typecomment", "TypeToolTip_TCPTOOL");
						break;
					case "TEMP":
						type.AddAttribute("typecomment", "TypeToolTip_TEMP");
						addSubRoutineComments((FTLTypeBlock)type);
						break;
					case "TRACKOBJECT":
						type.AddAttribute("typecomment", "TypeToolTip_TRACKOBJECT");
						break;
					case "WAITRESULT":
						type.AddAttribute("typecomment", "TypeToolTip_WAITRESULT");
						break;
					case "WRISTMODE":
						type.AddAttribute("typecomment", "TypeToolTip_WRISTMODE");
						break;
					case "SHOULDERMODE":
						type.AddAttribute("typecomment", "TypeToolTip_SHOULDERMODE");
						break;
					case "ELBOWMODE":
						type.AddAttribute("typecomment", "TypeToolTip_ELBOWMODE");
						break;
					default:
						type.AddAttribute("typecomment", "ToolTip_NotAvailable");
						break;
				}
			}
		}

		/// <summary>
		/// Builds each key from the block name and the routine name. A routine named Read inside
		/// block DIN would get BlockRoutineToolTip_DIN_Read. It uses only its argument, so it is
		/// static.
		/// </summary>
		private static void addSubRoutineComments(FTLTypeBlock t)
		{
			FTLRoutine[] allSubRoutines = t.Routines;
			foreach (var routine in allSubRoutines)
			{
				routine.AddAttribute("routinecomment", "BlockRoutineToolTip_" + t.Name + "_" + routine.Name);
			}
		}

		#endregion

	}
}
