using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;
using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser
{
	public class FTLParserContext
	{
		// Holds Types with Unknown references
		private readonly Dictionary<string, List<UnknownFTLTypeEntry>> unknownTypes;

		// Holds Instances with unparsed initialisation values
		private readonly List<FTLInstance> instancesWithUnparsedInitialisation;

		// root of symbol tree
		private readonly FTLTypeBlock symbolTree;

		// holds error Information that occured during parsing
		private readonly ArrayList errors;

		public FTLTypeBlock SymbolTree
		{
			get { return symbolTree; }
		}

		public Dictionary<string, List<UnknownFTLTypeEntry>> UnknownTypes
		{
			get { return unknownTypes; }
		}

		public ArrayList Errors
		{
			get { return errors; }
		}

		public FTLParserContext()
		{
			unknownTypes = new Dictionary<string, List<UnknownFTLTypeEntry>>();
			instancesWithUnparsedInitialisation = new List<FTLInstance>();
			errors = new ArrayList();
			// The root block in System scope is where top-level blocks are added and the last
			// place type lookups fall back to.
			symbolTree = new FTLTypeBlock( "ROOT_SYSTEM",
			                               null,
			                               FTLEntity.Scopes.System,
			                               0,
			                               null,
			                               new List<FTLType>(),
			                               new List<FTLInstance>(),
			                               new Dictionary<FTLInstance, Object>(),
			                               new List<FTLRoutine>() );
		}

		/// <summary>
		/// Used for unknown types in the first parse. When the unknown type gets known use RefinishUnknownTypes
		/// and resolve the issue with "redefinements".
		/// </summary>
		/// <param name="bezeichner">the unknown type</param>
		/// <param name="reference">the reference to the field where the unknown type is used</param>
		/// <param name="lineNo">the line where the unknown type is used</param>
		/// <param name="tokenBeginColumn">the column where the unknown type is used</param>
		public void EnlistUnkownType( string bezeichner, IFTLRedefinable reference, int lineNo, int tokenBeginColumn )
		{
			// The end column is the start column plus the identifier length. Example: "Pose" at
			// column 12 spans 12 to 16.
			UnknownFTLTypeEntry entry = new UnknownFTLTypeEntry
				{
					Line = lineNo,
					startColumn = tokenBeginColumn,
					endColumn = tokenBeginColumn + bezeichner.Length,
					Reference = reference
				};
			// All uses of the same unknown name share one list, so the later definition resolves
			// them together.
			if( unknownTypes.ContainsKey( bezeichner ) )
			{
				unknownTypes[ bezeichner ].Add( entry );
			}
			else
			{
				List<UnknownFTLTypeEntry> list = new List<UnknownFTLTypeEntry> { entry };
				unknownTypes.Add( bezeichner, list );
			}
		}

		/// <summary>
		/// Used to Reparse Instances with unknown Types during the first parsing process.
		/// </summary>
		/// <param name="inst">the Instance with unknown types</param>
		public void EnlistInstanceWithUnparsedInitialisation( FTLInstance inst )
		{
			instancesWithUnparsedInitialisation.Add( inst );
		}

		/// <summary>
		/// Refinishes data entries with the newly defined Type. Used for resolving errors with "unknown"
		/// types and newly defined types.
		/// </summary>
		/// <param name="type"></param>
		public void RefinishUnknownTypes( FTLType type )
		{
			// Every pending reference to this name is pointed at the new type, and then the entry
			// is removed so the name no longer counts as unknown.
			if( unknownTypes.ContainsKey( type.Name ) )
			{
				List<UnknownFTLTypeEntry> unknows = unknownTypes[ type.Name ];
				foreach( UnknownFTLTypeEntry e in unknows )
				{
					e.Reference[ type.Name ] = type;
				}
				unknownTypes.Remove( type.Name );
			}
		}

		/// <summary>
		/// Whenever an Instance had unresolved Types the instance gets rebuild with an informations of the 
		/// instance before the parser found an error (for rebuilding reasons). The data can contain errors, 
		/// since an errormessage already was created.
		/// </summary>
		public void ReparseRedefinables()
		{
			// Run after the whole parse, once late types are known; instances keep the text they
			// had before their error so they can be rebuilt.
			foreach( FTLInstance inst in instancesWithUnparsedInitialisation )
			{
				inst.RefinishParsing();
			}
		}

		#region Helpermethods

		public static void CheckModifier( FTLLexer lexer, Dictionary<string, String> attributes )
		{
			// Collects leading modifier keywords. A repeated one is stored once.
			while(
				lexer.Lookahead == FTLLexer.Symbol.ID
				&&
				(
					lexer.Token.Equals( "PRIVATE" )
					||
					lexer.Token.Equals( "GLOBAL" )
					||
					lexer.Token.Equals( "CONST" )
					||
					lexer.Token.Equals( "READONLY" )
					||
					lexer.Token.Equals( "SAVE" )
					||
					lexer.Token.Equals( "PROJECT" ) ) )
			{
				attributes[ lexer.Token ] = null;
				lexer.Match( FTLLexer.Symbol.ID );
			}
		}

		/// <summary>
		/// Reads at most one trailing language attribute. Returns null when the next token is not
		/// an identifier, and a syntax error for any identifier other than EXPORT or NOINIT.
		/// </summary>
		public static ErrorEntry CheckLanguageAttribute( FTLLexer lexer, Dictionary<string, String> attributes )
		{
			if( lexer.Lookahead == FTLLexer.Symbol.ID )
			{
				switch( lexer.Token )
				{
					case "EXPORT":
						lexer.Match( FTLLexer.Symbol.ID );
						attributes.Add( "export", null );
						break;
					case "NOINIT":
						lexer.Match( FTLLexer.Symbol.ID );
						attributes.Add( "noinit", null );
						break;
					default:
						return lexer.CreateSyntaxError();
				}
			}
			return null;
		}

		/// <summary>
		/// Parses "[dims] OF", then any chain of "ARRAY [dims] OF", and appends every dimension to
		/// one flat list. The element type name after the last OF is left for the caller.
		/// </summary>
		public static ErrorEntry ParseArray( FTLLexer lexer, out List<FTLTypeArray.FTLArrayDimension> dimensions )
		{
			dimensions = new List<FTLTypeArray.FTLArrayDimension>();
			ErrorEntry error = lexer.Match( FTLLexer.Symbol.LBRACK );
			if( error != null )
				return error;
			error = ParseArrayDimensions( lexer, dimensions );
			if( error != null )
				return error;
			error = lexer.Match( FTLLexer.Symbol.RBRACK );
			if( error != null )
				return error;
			// The token here is consumed as any identifier; it is not checked to be "OF".
			error = lexer.Match( FTLLexer.Symbol.ID ); // OF
			if( error != null )
				return error;

			#region VAR dim : ARRAY[i1..j1]OF ARRAY[i2..j2]OF T;

			if( lexer.Token.Equals( "ARRAY" ) )
			{
				while( lexer.Token.Equals( "ARRAY" ) )
				{
					// consume the 'ARRAY' symbol
					lexer.Match( FTLLexer.Symbol.ID );
					error = lexer.Match( FTLLexer.Symbol.LBRACK );
					if( error != null )
						return error;
					error = ParseArrayDimensions( lexer, dimensions );
					if( error != null )
						return error;
					error = lexer.Match( FTLLexer.Symbol.RBRACK );
					if( error != null )
						return error;
					error = lexer.Match( FTLLexer.Symbol.ID ); // OF
					if( error != null )
						return error;
				}
			}

			#endregion VAR dim : ARRAY[i1..j1]OF ARRAY[i2..j2]OF T;

			return error;
		}

		/// <summary>
		/// Reads one or more dimensions separated by commas. The first error stops the loop;
		/// dimensions parsed up to that point stay in the list.
		/// </summary>
		public static ErrorEntry ParseArrayDimensions( FTLLexer lexer, List<FTLTypeArray.FTLArrayDimension> dimensions )
		{
			ErrorEntry err = ParseSingleArrayDimension( lexer, dimensions );
			if( err != null )
				return err;
			if( lexer.Lookahead == FTLLexer.Symbol.COMMA )
			{
				while( lexer.Lookahead == FTLLexer.Symbol.COMMA )
				{
					lexer.Match( FTLLexer.Symbol.COMMA );
					err = ParseSingleArrayDimension( lexer, dimensions );
					if( err != null )
						return err;
				}
			}
			return err;
		}

		public static ErrorEntry ParseSingleArrayDimension( FTLLexer lexer, List<FTLTypeArray.FTLArrayDimension> dimensions )
		{
			string dimtext = lexer.Token;
			ErrorEntry error = lexer.Match( FTLLexer.Symbol.INT );
			if( error != null )
				return error;

			// Int32.Parse throws for values beyond the Int32 range even when the lexer accepted an
			// INT token; that failure becomes a syntax error.
			int baseVal;
			try {
				//intrinsic exception
				baseVal = Int32.Parse( dimtext );
			} catch {
				// Wrong format of the Integer
				return lexer.CreateSyntaxError();
			}
			FTLTypeArray.FTLArrayDimension dim = new FTLTypeArray.FTLArrayDimension();
			if( lexer.Lookahead == FTLLexer.Symbol.DOT )
			{
				lexer.Match( FTLLexer.Symbol.DOT );
				error = lexer.Match( FTLLexer.Symbol.DOT );
				if( error != null )
					return error;

				string endIndex = lexer.Token;
				dimtext += ".." + lexer.Token;
				error = lexer.Match( FTLLexer.Symbol.INT );
				if( error != null )
					return error;
				int end;
				try {
					//intrinsic exception
					end = Int32.Parse( endIndex );
				} catch {
					return lexer.CreateSyntaxError();
				}
				dim.BaseVal = baseVal;
				// An inclusive range gives end - base + 1 fields. Example: 1..10 gives base 1 and
				// 10 fields; 5..3 gives -1, which is rejected.
				dim.NumFields = end - baseVal + 1;
				if( dim.NumFields <= 0 )
				{
					return lexer.CreateSyntaxError();
				}
			}
			else
			{
				// A single number is a count starting at index 0. Example: [8] gives base 0 and 8
				// fields; [0] is rejected.
				dim.BaseVal = 0;
				dim.NumFields = baseVal;
				if( dim.NumFields <= 0 )
				{
					return lexer.CreateSyntaxError();
				}
			}
			dim.DimText = dimtext;

			dimensions.Add( dim );
			return error;
		}

		/// <summary>
		/// Dispatches one section of a block. TYPE, VAR and CONSTANT may each appear only once per
		/// block; the ref flags carry that state between calls. ROUTINE may repeat.
		/// </summary>
		public static ErrorEntry BlockContents( FTLLexer lexer,
		                                        FTLParserContext context,
		                                        FTLTypeBlock surroundingBlock,
		                                        FTLEntity.Scopes scope,
		                                        ref bool varUsed,
		                                        ref bool constUsed,
		                                        ref bool typeUsed )
		{
			// check which blocks are in the data Block and have been already parsed
			ErrorEntry error;
			if( lexer.Token.Equals( "TYPE" ) )
			{
				if( typeUsed )
				{
					return lexer.CreateErrorEntry( ErrorState.UnexpectedToken, "TYPE used twice!" );
				}
				typeUsed = true;
				error = typeBlock( lexer, context, surroundingBlock, scope );
				if( error != null )
					return error;
			}
			else if( lexer.Token.Equals( "VAR" ) )
			{
				if( varUsed )
				{
					return lexer.CreateErrorEntry( ErrorState.UnexpectedToken, "VAR used twice!" );
				}
				varUsed = true;
				error = varBlock( lexer, context, surroundingBlock, scope );
				if( error != null )
					return error;
			}
			else if( lexer.Token.Equals( "CONSTANT" ) )
			{
				if( constUsed )
				{
					return lexer.CreateErrorEntry( ErrorState.UnexpectedToken, "CONSTANT used twice!" );
				}
				constUsed = true;
				error = constBlock( lexer, context, surroundingBlock, scope );
				if( error != null )
					return error;
			}
			else if( lexer.Token.Equals( "ROUTINE" ) )
			{
				error = routine( lexer, context, surroundingBlock, scope );
				if( error != null )
				{
					// add error to errorlist and match till the end of the line
					context.Errors.Add( error );
					lexer.MatchTillEndOfLine();
				}
			}
			else
			{
				return lexer.CreateSyntaxError();
			}
			return null;
		}

		public static ErrorEntry Variable( FTLLexer lexer,
		                                   FTLParserContext context,
		                                   FTLTypeStructured surroundingType,
		                                   FTLEntity.Scopes scope,
		                                   bool expressionEndIsSemicolon )
		{
			// iniget variables from the lexer
			FTLVariable var;
			int begincolumn = lexer.TokenBeginColumn;
			int lineNo = lexer.LineNo;

			// create a var and check if create is sucsessfull
			ErrorEntry error = FTLVariable.CreateFTLVariable( context,
			                                                  surroundingType,
			                                                  lexer.ReadTillExpressionEnd( expressionEndIsSemicolon ),
			                                                  scope,
			                                                  lineNo,
			                                                  begincolumn,
			                                                  out var,
			                                                  true );
			if( error != null )
			{
				// A faulty variable still gets a varcomment attribute before it is kept, so later
				// consumers can assume the attribute is present.
				if( !var.ContainsAttribute( "varcomment" ) )
				{
					var.AddAttribute( "varcomment", "" );
				}
				surroundingType.AddFaultyVariable( var );
				return error;
			}

			// Duplicates are checked only after a successful create; the duplicate is reported and
			// not added.
			if( surroundingType.ContainsMember( var ) )
			{
				// complain, if the variable is already defined
				return lexer.CreateErrorEntry( ErrorState.UnexpectedToken, "Variable defined twice!" );
			}

			// add the variable to the surrounding type
			surroundingType.AddMember( var );

			return null;
		}

		// variable = STRING ( reference | literal )* ";" .
		public static FTLVariable VariableInitialisation( FTLLexer lexer, FTLParserContext context, FTLEntity.Scopes scope )
		{
			// iniget variables from the lexer
			FTLVariable var;
			int begincolumn = lexer.TokenBeginColumn;
			int lineNo = lexer.LineNo;

			// create a var and check if create is sucsessfull
			ErrorEntry error = FTLVariable.CreateFTLVariable( context,
			                                                  null,
			                                                  lexer.ReadTillExpressionEnd( false ),
			                                                  scope,
			                                                  lineNo,
			                                                  begincolumn,
			                                                  out var,
			                                                  true );

			// Errors in a standalone initialisation are only written to the debug output; the
			// variable is returned either way and may be null or partial.
			if( error != null )
			{
				Debug.WriteLine( "Error in Initialisation at Position: " + error.Line + "/" + error.StartColumn );
			}

			return var;
		}

		// constant = ("CONSTANT")
		// <constantDeclaration>* END_CONSTANT .
		// constantDeclaration = identifier ":" type ":=" literal 
		public static ErrorEntry Constant( FTLLexer lexer,
		                                   FTLParserContext context,
		                                   FTLTypeBlock blockType,
		                                   FTLEntity.Scopes scope,
		                                   bool expressionEndIsSemicolon )
		{
			// iniget variables from the lexer
			FTLConstant constant;
			int begincolumn = lexer.TokenBeginColumn;
			int lineNo = lexer.LineNo;

			// create a constant and check if create is sucsessfull
			ErrorEntry error = FTLConstant.CreateFTLConstant( context,
			                                                  blockType,
			                                                  lexer.ReadTillExpressionEnd( expressionEndIsSemicolon ),
			                                                  scope,
			                                                  lineNo,
			                                                  begincolumn,
			                                                  out constant );

			if( error != null )
				return error;

			// check if a constant is in the enlisted members
			foreach( FTLInstance ftlInstance in blockType.Members )
			{
				if( ftlInstance is FTLVariable )
				{
					if( ftlInstance.Equals( constant ) )
					{
						return lexer.CreateErrorEntry( ErrorState.UnexpectedToken, "Constant defined twice!" );
					}
				}
			}

			// enlist the constant
			blockType.AddMember( constant );

			return null;
		}

		// ugly type definition >:O !
		// Possible Bug: limit the read end of UNION and (END_STRUCT and END_BLOCK) by tokenbuffer to the next
		// definiton instead of global readuntilend (restricting the reading inside the surrounding element)
		public static ErrorEntry typeDef( FTLLexer lexer,
		                                  FTLParserContext context,
		                                  FTLTypeBlock surroundingType,
		                                  FTLEntity.Scopes scope )
		{
			int begincolumn;
			// get Identifier from lexer
			string bezeichner = lexer.Token;
			ErrorEntry error = lexer.Match( FTLLexer.Symbol.ID );
			if( error != null )
				return error;
			error = lexer.Match( FTLLexer.Symbol.COLON );
			if( error != null )
				return error;

			// match type
			switch( lexer.Lookahead )
			{
				#region ( Enum )

				case FTLLexer.Symbol.LPARAN:
					// The column is moved back over the identifier and the " : " separator (3
					// characters) so the entity starts at the identifier. Example: identifier
					// "Mode" with "(" at column 10 gives 10 - 4 - 3 = 3.
					begincolumn = lexer.TokenBeginColumn - bezeichner.Length - 3;
					int lineNo = lexer.LineNo;
					FTLTypeEnum newEnum;
					error = FTLTypeEnum.CreateFTLTypeEnum( context,
					                                       surroundingType,
					                                       bezeichner + " : " + lexer.ReadTillExpressionEnd( true ),
					                                       scope,
					                                       lineNo,
					                                       begincolumn,
					                                       out newEnum );
					if( error != null )
						return error;
					error = lexer.Match( FTLLexer.Symbol.SEMICOLON );
					if( error != null )
						return error;
					context.RefinishUnknownTypes( newEnum );
					surroundingType.AddType( newEnum );
					break;

				#endregion ( Enum )

				#region case (ARRAY|STRUCT|ALIAS|SUBTYPE)

				case FTLLexer.Symbol.ID:
					// check type
					if( lexer.Token.Equals( "ARRAY" ) )
					{
						#region (ARRAY)

						begincolumn = lexer.TokenBeginColumn - bezeichner.Length - 3;
						lineNo = lexer.LineNo;
						FTLTypeArray newArray;
						error = FTLTypeArray.CreateFTLTypeArray( context,
						                                         surroundingType,
						                                         bezeichner + " : " + lexer.ReadTillExpressionEnd( true ),
						                                         scope,
						                                         lineNo,
						                                         begincolumn,
						                                         false,
						                                         out newArray );
						if( error != null )
							return error;
						error = lexer.Match( FTLLexer.Symbol.SEMICOLON );
						if( error != null )
							return error;
						context.RefinishUnknownTypes( newArray );
						surroundingType.AddType( newArray );

						#endregion (ARRAY)
					}
					else if( lexer.Token.Equals( "STRUCT" ) )
					{
						#region (STRUCT)

						// Backs up over the identifier, " : " and "STRUCT" (3 + 6 = 9 characters),
						// because readStructuredDefinition begins on the STRUCT token. Example:
						// "Pose : STRUCT" with the token at column 20 gives 20 - 4 - 9 = 7.
						begincolumn = lexer.TokenBeginColumn - bezeichner.Length - 9;
						lineNo = lexer.LineNo;
						string inner = readStructuredDefinition( lexer, "END_STRUCT" );
						FTLTypeStructured newStruct;
						error = FTLTypeStructured.CreateFTLTypeStructured( context,
						                                                   surroundingType,
						                                                   bezeichner + " : " + "STRUCT" + inner + "END_STRUCT",
						                                                   scope,
						                                                   lineNo,
						                                                   begincolumn,
						                                                   false,
						                                                   out newStruct );
						if( error != null )
							return error;

						// check for empty modifier etc.
						error = lexer.Match( FTLLexer.Symbol.ID );
						if( error != null )
							return error;
						error = FTLEntity.CheckAttributes( lexer, newStruct );
						if( error != null )
							return error;

						if( newStruct.ContainsAttribute( "prefix" ) )
						{
							newStruct.Prefix = (string)newStruct.GetAttributeValue( "prefix" );
							newStruct.RemoveAttribute( "prefix" );
						}

						error = lexer.Match( FTLLexer.Symbol.SEMICOLON );
						if( error != null )
							return error;
						context.RefinishUnknownTypes( newStruct );
						surroundingType.AddType( newStruct );

						#endregion (STRUCT)
					}
					else
					{
						#region (SUBTYPE|ALIAS)

						FTLType newType;
						error = subtypeOrRefDef( lexer, context, bezeichner, surroundingType, out newType, scope );

						if( error != null )
							return error;
						error = lexer.Match( FTLLexer.Symbol.SEMICOLON );
						if( error != null )
							return error;
						context.RefinishUnknownTypes( newType );
						surroundingType.AddType( newType );

						#endregion (SUBTYPE|ALIAS)
					}
					break;

				#endregion case (ARRAY|STRUCT|ALIAS|SUBTYPE)

				default:
					return lexer.CreateSyntaxError();
			}
			return error;
		}

		/// <summary>
		/// Reads a structured element till the given endToken and returns the string. (END_STRUCT, END~BLOCK)
		/// </summary>
		/// <param name="lexer"></param>
		/// <param name="endToken">string of the surrounding endtoken</param>
		/// <returns></returns>
		private static string readStructuredDefinition( FTLLexer lexer, string endToken )
		{
			// The lexer's token-retrieval flags are saved and restored around the loop so that
			// spaces, comments and newlines are kept in the captured text without changing how the
			// caller tokenises afterwards.
			bool retrieveSpaces = lexer.RetrieveSpaces;
			bool retrieveLineComments = lexer.RetrieveLineComments;
			bool retrieveNewLines = lexer.RetrieveNewLines;
			lexer.RetrieveSpaces = true;
			lexer.RetrieveLineComments = true;
			lexer.RetrieveNewLines = true;
			string inner = string.Empty;
			bool inString = false;
			// An end token inside a quoted string does not end the block; each QUOTE toggles the
			// in-string state. Hitting DONE stops the loop, so an unterminated block yields
			// everything up to the end of input.
			while( !( lexer.Token.Equals( endToken ) && !inString ) && lexer.Lookahead != FTLLexer.Symbol.DONE )
			{
				if( lexer.Lookahead == FTLLexer.Symbol.QUOTE )
				{
					inString = !inString;
				}
				// The end token itself is not appended; callers add it back when they rebuild the
				// definition text.
				inner += lexer.Token;
				lexer.Match( FTLLexer.Symbol.ANY );
			}
			lexer.RetrieveSpaces = retrieveSpaces;
			lexer.RetrieveLineComments = retrieveLineComments;
			lexer.RetrieveNewLines = retrieveNewLines;
			return inner;
		}

		// constant = ("CONSTANT")
		// <constantDeclaration>* END_CONSTANT .
		// constantDeclaration = identifier ":" type ":=" literal
		public static ErrorEntry constBlock( FTLLexer lexer,
		                                     FTLParserContext context,
		                                     FTLTypeBlock blockType,
		                                     FTLEntity.Scopes scope )
		{
			ErrorEntry error = null;
			lexer.Match( FTLLexer.Symbol.ID);// const
			// Loops until END_CONSTANT or the end of input. Per-entry errors
			// are recorded and the line is skipped; a missing semicolon after a good entry aborts
			// the whole block.
			while( !lexer.Token.Equals( "END_CONSTANT" ) && lexer.Lookahead != FTLLexer.Symbol.DONE )
			{
				error = Constant( lexer, context, blockType, scope, true );
				if( error != null )
				{
					// add error to errorlist and match till the end of the line
					context.Errors.Add( error );
					error = null;
					lexer.MatchTillEndOfLine();
				}
				else
				{
					error = lexer.Match( FTLLexer.Symbol.SEMICOLON );
					if( error != null )
						return error;
				}
			}
			lexer.Match( FTLLexer.Symbol.ID);//END_CONST
			return error;
		}

		// variable = "VAR"
		// <variable>* "END_VAR"
		// variable = identifier "AT" )fake ) reference [CONSTANT] ":" type [":=" (literal|"reference")] ";" .
		public static ErrorEntry varBlock( FTLLexer lexer,
		                                   FTLParserContext context,
		                                   FTLTypeBlock blockType,
		                                   FTLEntity.Scopes scope )
		{
			ErrorEntry error = null;
			lexer.Match( FTLLexer.Symbol.ID);// var
			// Same recovery rules as constBlock: errors per declaration are recorded and the line
			// skipped, and the loop only ends on END_VAR or the end of input.
			while( !lexer.Token.Equals( "END_VAR" ) && lexer.Lookahead != FTLLexer.Symbol.DONE )
			{
				error = Variable( lexer, context, blockType, scope, true );
				if( error != null )
				{
					// add error to errorlist and match till the end of the line
					context.Errors.Add( error );
					error = null;
					lexer.MatchTillEndOfLine();
				}
				else
				{
					error = lexer.Match( FTLLexer.Symbol.SEMICOLON );
					if( error != null )
						return error;
				}
			}
			lexer.Match( FTLLexer.Symbol.ID);// END_VAR
			return error;
		}

		public static ErrorEntry subtypeOrRefDef( FTLLexer lexer,
		                                          FTLParserContext context,
		                                          string bezeichner,
		                                          FTLTypeBlock surroundingType,
		                                          out FTLType newType,
		                                          FTLEntity.Scopes scope )
		{
			// check if the Type is some sort of an "unknown" type and store the type in case it is
			int begincolumn = lexer.TokenBeginColumn;
			FTLType type = surroundingType.LookupType( lexer.Token );
			newType = null;
			if( type == null )
			{
				type = context.SymbolTree.LookupType( lexer.Token );
			}

			if( type == null )
			{
				// The placeholder type takes the name of the new definition, not the name of the
				// unknown referenced token.
				type = new FTLTypeUnknown( bezeichner, lexer.LineNo );

				/* 
				 * could break compilresultsentities due to enlistment of the instance,
				 * alias and instance creation have norefinish functions as of writing this code!
				 */
				newType = new FTLTypeAlias( bezeichner, scope, type, lexer.LineNo );
				// The entry enlisted for the unknown name refers to the new alias;
				// RefinishUnknownTypes later writes through that reference.
				context.EnlistUnkownType( lexer.Token, newType, lexer.LineNo, begincolumn );
				lexer.Match( FTLLexer.Symbol.ID ); // consume the token, the symboltable lookup didn't
			}
			else
			{
				// check if the type is a DINT with a limited range
				if( type.Name.Equals( "DINT" ) )
				{
					lexer.Match( FTLLexer.Symbol.ID );
					if( lexer.Lookahead == FTLLexer.Symbol.LPARAN )
					{
						// DINT with limited range
						FTLTypeDIntSubType newDintType;
						// Backs up over the identifier, " : " and "DINT" (3 + 4 = 7 characters),
						// since DINT has already been consumed and the lexer stands on "(".
						begincolumn = lexer.TokenBeginColumn - bezeichner.Length - 7;
						int lineNo = lexer.LineNo;
						ErrorEntry error = FTLTypeDIntSubType.CreateFTLTypeDIntSubType( context,
						                                                                surroundingType,
						                                                                bezeichner + " : DINT" + lexer.ReadTillExpressionEnd( true ),
						                                                                scope,
						                                                                lineNo,
						                                                                begincolumn,
						                                                                out newDintType );
						if( error != null )
							return error;
						newType = newDintType;
					}
					else
					{
						// if its the standard DINT, create an alias
						newType = new FTLTypeAlias( bezeichner, scope, type, lexer.LineNo );
						lexer.Match( FTLLexer.Symbol.ID ); // consume the token, the symboltable lookup didn't
					}
				}
				else
				{
					newType = new FTLTypeAlias( bezeichner, scope, type, lexer.LineNo );
					lexer.Match( FTLLexer.Symbol.ID ); // consume the token, the symboltable lookup didn't
				}
			}
			ErrorEntry innerError = FTLEntity.CheckAttributes( lexer, newType );

			if( innerError != null )
				return innerError;
			if( newType.ContainsAttribute( "prefix" ) )
			{
				newType.Prefix = (string)newType.GetAttributeValue( "prefix" );
				newType.RemoveAttribute( "prefix" );
			}
			// Registering the new type resolves every earlier use of its name. Only this name is
			// resolved; typeDef calls RefinishUnknownTypes again on the same type, and that second
			// call finds no entry and does nothing.
			context.RefinishUnknownTypes( newType );
			return innerError;
		}

		public static ErrorEntry parseComplexTypeBlock( FTLLexer lexer, FTLParserContext context, FTLEntity.Scopes scope )
		{
			int lineNo = lexer.LineNo;
			int begincolumn = lexer.TokenBeginColumn;
			// The text is read from the current token up to END_BLOCK; the END_BLOCK token is
			// appended back before it is handed to CreateFTLTypeBlock.
			string inner = readStructuredDefinition( lexer, "END_BLOCK" );
			FTLTypeBlock newBlock;
			ErrorEntry error = FTLTypeBlock.CreateFTLTypeBlock( context,
			                                                    context.SymbolTree,
			                                                    inner + "END_BLOCK",
			                                                    scope,
			                                                    lineNo,
			                                                    begincolumn,
			                                                    out newBlock );
			if( error != null )
				return error;

			// Consumes END_BLOCK, which readStructuredDefinition leaves as the current token.
			error = lexer.Match( FTLLexer.Symbol.ID);
			if ( error != null )
				return error;

			// Top-level blocks are always added to the root symbol tree, whatever the lexer
			// position.
			context.RefinishUnknownTypes( newBlock );
			context.SymbolTree.AddType( newBlock );
			return null;
		}

		// setupSystem = "*" "PROGRAM" name "END_PROGRAM" name .
		// setupSystem = "*" "PROGRAM" name "END_PROGRAM"
		public static ErrorEntry program( FTLLexer lexer, FTLParserContext context )
		{
			// ignore the " *"
			ErrorEntry error = lexer.Match( FTLLexer.Symbol.ID ); // * symbol should not be recognized
			if( error != null )
				return error;

			// Everything between the opening symbol and END_PROGRAM is skipped unparsed; only the
			// error from the last skipped token is kept.
			while( !lexer.Token.Equals( "END_PROGRAM" ) && lexer.Lookahead != FTLLexer.Symbol.DONE )
			{
				// Ignore everything in between
				error = lexer.Match( FTLLexer.Symbol.ANY );
			}
			// Consumes END_PROGRAM when present; at DONE nothing further is matched.
			if ( lexer.Lookahead == FTLLexer.Symbol.ID )
			{
				lexer.Match( FTLLexer.Symbol.ID );
			}

			// end
			return error;
		}

		public static ErrorEntry routine( FTLLexer lexer,
		                                  FTLParserContext context,
		                                  FTLTypeBlock surroundingType,
		                                  FTLEntity.Scopes scope )
		{
			int begincolumn = lexer.TokenBeginColumn;
			int lineNo = lexer.LineNo;
			FTLRoutine routine;
			ErrorEntry error = FTLRoutine.CreateFTLRoutine( context,
			                                                surroundingType,
			                                                lexer.ReadTillExpressionEnd( true ),
			                                                scope,
			                                                lineNo,
			                                                begincolumn,
			                                                out routine );

			if( error != null )
			{
				return error;
			}

			// check if the routine is already in the System
			foreach( FTLRoutine f in surroundingType.Routines )
			{
				if( f.Equals( routine ) )
				{
					return lexer.CreateErrorEntry( ErrorState.UnexpectedToken, "Routine defined twice!" );
				}
			}
			// append the ";" expected for all functions except Prefix
			error = lexer.Match( FTLLexer.Symbol.SEMICOLON );
			if( error != null )
				return error;
			// The routine is added only after its semicolon matched, so a routine missing it is
			// not kept.
			surroundingType.AddRoutine( routine );
			return error;
		}

		public static ErrorEntry typeBlock( FTLLexer lexer,
		                                    FTLParserContext context,
		                                    FTLTypeBlock blockType,
		                                    FTLEntity.Scopes scope )
		{
			ErrorEntry error = null;
			lexer.Match( FTLLexer.Symbol.ID);
			// Each failed typeDef is recorded and its line skipped. Successful definitions consume
			// their own semicolon, so no match is needed here.
			while( !lexer.Token.Equals( "END_TYPE" ) && lexer.Lookahead != FTLLexer.Symbol.DONE )
			{
				error = typeDef( lexer, context, blockType, scope );
				if( error != null )
				{
					// add error to errorlist and match till the end of the line
					context.Errors.Add( error );
					error = null;
					lexer.MatchTillEndOfLine();
				}
			}
			lexer.Match( FTLLexer.Symbol.ID);// match END_TYPE
			return error;
		}

		public static ErrorEntry MatchMappedValue( FTLLexer lexer,
		                                           FTLParserContext context,
		                                           FTLType varType,
		                                           out FTLInitialisationIdentifier mapping )
		{
			mapping = null;
			//hack do not follow
			if( lexer.Lookahead == FTLLexer.Symbol.COMMA || lexer.Lookahead == FTLLexer.Symbol.RPARAN )
				// no more elements obviously
				return null;

			if( lexer.Token.Equals( "MAP" ) )
			{
				lexer.Match( FTLLexer.Symbol.ID ); // MAP
				ErrorEntry error = lexer.Match( FTLLexer.Symbol.LPARAN );
				if( error != null )
					return error;
				error = MatchIdentifier( lexer, varType, out mapping );
				if( error != null )
					return error;
				error = lexer.Match( FTLLexer.Symbol.RPARAN );
				return error;
			}
			// MAPX takes a quoted string instead of a dotted identifier and is stored with the
			// MapX frame.
			if( lexer.Token.Equals( "MAPX" ) )
			{
				lexer.Match( FTLLexer.Symbol.ID ); // MAP
				ErrorEntry error = lexer.Match( FTLLexer.Symbol.LPARAN );
				if( error != null )
					return error;

				string stringLiteral;
				error = MatchStringLiteral( lexer, out stringLiteral );
				if( error != null )
					return error;
				error = lexer.Match( FTLLexer.Symbol.RPARAN );

				// create mapping
				mapping = new FTLInitialisationIdentifier( stringLiteral,
				                                           FTLInitialisationIdentifier.MappingFrame.MapX,
				                                           varType );

				return error;
			}
			return lexer.CreateErrorEntry( ErrorState.WrongType, "MAP or MAPX expected!" );
		}

		public static ErrorEntry MatchIdentifier( FTLLexer lexer,
		                                          FTLType varType,
		                                          out FTLInitialisationIdentifier identifier )
		{
			string undottedName = lexer.Token;
			identifier = null;
			ErrorEntry error = lexer.Match( FTLLexer.Symbol.ID );

			if( error != null )
				return error;
			while( lexer.Lookahead == FTLLexer.Symbol.DOT )
			{
				lexer.Match( FTLLexer.Symbol.DOT );
				undottedName += "." + lexer.Token;
				error = lexer.Match( FTLLexer.Symbol.ID );
				if( error != null )
					return error;
			}

			identifier = new FTLInitialisationIdentifier( undottedName,
			                                              FTLInitialisationIdentifier.MappingFrame.Map,
			                                              varType );

			// Each "[n]" suffix adds one index. Example: MAP(a.b[2][3]) gives name "a.b" with
			// indices 2 and 3.
			if( lexer.Lookahead == FTLLexer.Symbol.LBRACK )
			{
				FTLInitialisationIdentifierArray init = new FTLInitialisationIdentifierArray( undottedName,
				                                                                              FTLInitialisationIdentifier.MappingFrame
				                                                                                         .Map,
				                                                                              varType );
				identifier = init;
				while( lexer.Lookahead == FTLLexer.Symbol.LBRACK )
				{
					lexer.Match( FTLLexer.Symbol.LBRACK );
					string index = lexer.Token;
					error = lexer.Match( FTLLexer.Symbol.INT );
					if( error != null )
						return error;
					// The index is parsed without a try/catch, unlike the dimension parser, so an
					// INT token outside the Int32 range throws here.
					init.AddDimension( Int32.Parse( index ) );
					error = lexer.Match( FTLLexer.Symbol.RBRACK );
					if( error != null )
						return error;
				}
			}

			// no more elements obviously
			if( lexer.Lookahead != FTLLexer.Symbol.RPARAN )
				return lexer.CreateSyntaxError();
			return error;
		}

		public static ErrorEntry MatchStringLiteral( FTLLexer lexer, out string stringLiteral )
		{
			stringLiteral = null;
			string literal;
			ErrorEntry error = lexer.Match( FTLLexer.Symbol.QUOTE );

			if( error != null )
				return error;
			error = StringLiteral( lexer, out literal );
			stringLiteral = literal;
			if( error != null )
				return error;

			error = lexer.Match( FTLLexer.Symbol.QUOTE );
			return error;
		}

		public static ErrorEntry MatchValueStandard( FTLLexer lexer,
		                                             FTLParserContext context,
		                                             FTLType varType,
		                                             bool isReference,
		                                             out FTLInitialisationElement initValue )
		{
			ErrorEntry error = null;
			initValue = null;

			// no new members obviously
			if( lexer.Lookahead == FTLLexer.Symbol.COMMA || lexer.Lookahead == FTLLexer.Symbol.RPARAN )
				return null;

			if( isReference )
			{
				FTLInitialisationIdentifier ident;
				error = MatchMappedValue( lexer, context, varType, out ident );
				initValue = ident;
			}
			else
			{
				#region Complex types

				if( varType is FTLTypeBool )
				{
					if( lexer.Token.Equals( "FALSE" ) || lexer.Token.Equals( "TRUE" ) )
					{
						initValue = new FTLInitialisationBasic( lexer.Token, varType );
						error = lexer.Match( FTLLexer.Symbol.ID );
						if( error != null )
							return error;
					}
					else
					{
						return lexer.CreateErrorEntry( ErrorState.WrongType, "BOOL value expected!" );
					}
				}
				else if( varType is FTLTypeString )
				{
					string stringLiteral;
					error = MatchStringLiteral( lexer, out stringLiteral );
					if( error != null )
						return error;
					initValue = new FTLInitialisationBasic( "\"" + stringLiteral + "\"", varType );
				}
				else if( varType is FTLTypeEnum )
				{
					initValue = new FTLInitialisationIdentifier( lexer.Token,
					                                             FTLInitialisationIdentifier.MappingFrame.None,
					                                             varType );
					error = lexer.Match( FTLLexer.Symbol.ID );
					if( error != null )
						return error;
				}
				else
				{
					#endregion

					#region Primitives

					// A leading SUBST sign is kept in the value text; a leading ADD sign is
					// consumed and dropped. Example: "-5" stays "-5", "+5" becomes "5".
					string substituteOp = string.Empty;

					if( lexer.Lookahead == FTLLexer.Symbol.SUBST )
					{
						substituteOp = lexer.Token;
						lexer.Match( FTLLexer.Symbol.SUBST );
					}
					else if( lexer.Lookahead == FTLLexer.Symbol.ADD )
					{
						lexer.Match( FTLLexer.Symbol.ADD );
					}

					if( varType is FTLTypeReal )
					{
						#region (REAL)

						// An identifier is consumed but no value is produced, so initValue stays
						// null for that member.
						if( lexer.Lookahead == FTLLexer.Symbol.ID )
						{
							// could be a constant (see LangRef 1-2-6-1) ignore for now
							// throw an error during optimizing or a compile state
							lexer.Match( FTLLexer.Symbol.ID );
						}
						else if( lexer.Lookahead == FTLLexer.Symbol.INT )
						{
							// An integer literal is accepted for a REAL and stored with its
							// integer text.
							initValue = new FTLInitialisationBasic( substituteOp + lexer.Token, varType );
							error = lexer.Match( FTLLexer.Symbol.INT );
							if( error != null )
								return error;
						}
						else
						{
							initValue = new FTLInitialisationBasic( substituteOp + lexer.Token, varType );
							error = lexer.Match( FTLLexer.Symbol.REAL );
							if( error != null )
								return error;
						}

						#endregion (REAL)
					}
					else
					{
						#region Integertypes

						if( lexer.Lookahead == FTLLexer.Symbol.ID )
						{
							// could be a constant (see LangRef 1-2-6-1) ignore for now
							// throw an error during optimizing or a compile state
							lexer.Match( FTLLexer.Symbol.ID );
						}
						else if( lexer.Lookahead == FTLLexer.Symbol.BIN )
						{
							initValue = new FTLInitialisationBasic( substituteOp + lexer.Token, varType );
							// BIN and HEXA matches do not check for an error, since the lookahead
							// already confirmed the symbol.
							lexer.Match( FTLLexer.Symbol.BIN );
						}
						else if( lexer.Lookahead == FTLLexer.Symbol.HEXA )
						{
							initValue = new FTLInitialisationBasic( substituteOp + lexer.Token, varType );
							lexer.Match( FTLLexer.Symbol.HEXA );
						}
						else
						{
							initValue = new FTLInitialisationBasic( substituteOp + lexer.Token, varType );
							error = lexer.Match( FTLLexer.Symbol.INT );
							if( error != null )
								return error;
						}

						#endregion Integertypes
					}
					#endregion
				}
			}
			return error;
		}

		// match to the next LBRACE (assume badly written code from intransparallel companies)
		public static ErrorEntry MatchUnknownValues( FTLLexer lexer )
		{
			// Skips tokens until "{", ";", a newline or the end of input, and returns the error of
			// the last skipped token only.
			ErrorEntry error = null;
			while( lexer.Lookahead != FTLLexer.Symbol.LBRACE && lexer.Lookahead != FTLLexer.Symbol.SEMICOLON &&
			       lexer.Lookahead != FTLLexer.Symbol.NEWLINE && lexer.Lookahead != FTLLexer.Symbol.DONE )
			{
				error = lexer.Match( FTLLexer.Symbol.ANY );
			}
			return error;
		}

		/// <summary>
		/// Matches the initial values of a block in member order, after first matching those of its
		/// parent chain. hadElements reports whether any value was consumed, so the next member
		/// knows whether a separating comma is required.
		/// </summary>
		public static ErrorEntry MatchBlockValues( FTLLexer lexer,
		                                           FTLParserContext context,
		                                           FTLTypeBlock varType,
		                                           bool isReference,
		                                           out FTLInitialisationElement initValue,
		                                           out bool hadElements )
		{
			ErrorEntry error = null;
			bool hadSomething = false;
			hadElements = false;

			if( isReference )
			{
				FTLInitialisationIdentifier member;
				error = MatchMappedValue( lexer, context, varType, out member );
				initValue = member;
				hadElements = true;
			}
			else
			{
				initValue = new FTLInitialisationComplex( varType );
				FTLInitialisationElement member;
				/* 
				 * Block initialisation can include the contents of the block which it is defined in.
				 * Therefor we copy the items before continuing with the "normal" parsing.
				 */
				if( varType.Parent != null )
				{
					error = MatchBlockValues( lexer, context, varType.Parent, false, out member, out hadElements );
					// The parent's elements and comma positions are merged even when an error
					// followed, so partial results survive for the editor.
					if( member != null && member is FTLInitialisationComplex )
					{
						( (FTLInitialisationComplex)initValue ).AddMemberElements(
							( (FTLInitialisationComplex)member ).Members );
						( (FTLInitialisationComplex)initValue ).AddCommaPositions(
							( (FTLInitialisationComplex)member ).CommaPositions );
					}

					if( error != null )
						return error;
					hadSomething = hadElements;
				}
				foreach( FTLVariable v in varType.Members )
				{
					// Members marked noinit take no slot in the initialiser, so no value or comma
					// is expected for them.
					if( v.ContainsAttribute( "noinit" ) )
						continue;

					FTLType type = v.Type;
					if( hadSomething )
					{
						//hack do not follow
						if( lexer.Lookahead == FTLLexer.Symbol.RPARAN )
							// no more elements obviously
							return null;

						( (FTLInitialisationComplex)initValue ).AddCommaPosition( lexer.TokenBeginColumn );
						error = lexer.Match( FTLLexer.Symbol.COMMA );
						if( error != null )
							return error;
					}

					// check if its a FTLTypeStructured instance of a primitive (INT, BIT, DATE etc.) type
					if( !( type is FTLTypeStructured ) )
					{
						#region Primitives

						error = MatchValueStandard( lexer, context, type, v.IsReference, out member );
						( (FTLInitialisationComplex)initValue ).AddMemberElement( member );
						if( error != null )
							return error;
						hadSomething = true;
						hadElements = true;

						#endregion Primitives
					}
					else
					{
						#region FTLTypeStructured

						// check it its cast to a FTLTypeBlock
						if( !( type is FTLTypeBlock ) )
						{
							#region Strucutred

							int paranthesisPos = -1;

							// check if it is not a reference !!WARNING!! better name: copyofobject?
							if( !v.IsReference )
							{
								// variable has a structuretype and it doesn't reference
								paranthesisPos = lexer.TokenBeginColumn;
								error = lexer.Match( FTLLexer.Symbol.LPARAN );
								if( error != null )
									return error;
							}

							error = MatchStructValues( lexer,
							                           context,
							                           (FTLTypeStructured)type,
							                           v.IsReference,
							                           out member,
							                           out hadElements );
							( (FTLInitialisationComplex)initValue ).AddMemberElement( member );
							if( error != null )
								return error;
							hadSomething = hadElements;


							if( !v.IsReference )
							{
								if( member != null )
								{
									( (FTLInitialisationComplex)member ).StartParanthesisPosition = paranthesisPos;
									( (FTLInitialisationComplex)member ).EndParanthesisPosition = lexer.TokenBeginColumn;
								}
								error = lexer.Match( FTLLexer.Symbol.RPARAN );
								if( error != null )
									return error;
							}
							#endregion Strucutred
						}
						else if( type is FTLTypeBlock )
						{
							#region Block

							int paranthesisPos = -1;
							// check if it is not a reference !!WARNING!! better name: copyofobject?
							if( !v.IsReference )
							{
								// variable has a block type and it doesn't reference
								paranthesisPos = lexer.TokenBeginColumn;
								error = lexer.Match( FTLLexer.Symbol.LPARAN );
								if( error != null )
									return error;
							}
							error = MatchBlockValues( lexer,
							                          context,
							                          (FTLTypeBlock)type,
							                          v.IsReference,
							                          out member,
							                          out hadElements );
							( (FTLInitialisationComplex)initValue ).AddMemberElement( member );
							if( error != null )
								return error;
							hadSomething = hadElements;
							if( !v.IsReference )
							{
								if( member != null )
								{
									( (FTLInitialisationComplex)member ).StartParanthesisPosition = paranthesisPos;
									( (FTLInitialisationComplex)member ).EndParanthesisPosition = lexer.TokenBeginColumn;
								}
								error = lexer.Match( FTLLexer.Symbol.RPARAN );
								if( error != null )
									return error;
							}

							#endregion Block
						}
						else
						{
							// something is wrong, no supported type found
							return lexer.CreateErrorEntry( ErrorState.WrongType, "Type not supported " + type.Name );
						}

						#endregion FTLTypeStructured
					}
				}
			}
			return error;
		}

		/// <summary>
		/// Same scheme as MatchBlockValues but without a parent chain.
		/// </summary>
		public static ErrorEntry MatchStructValues( FTLLexer lexer,
		                                            FTLParserContext context,
		                                            FTLTypeStructured varType,
		                                            bool isReference,
		                                            out FTLInitialisationElement initValue,
		                                            out bool hadElements )
		{
			ErrorEntry error = null;
			hadElements = false;
			bool hadSomething = false;

			if( isReference )
			{
				FTLInitialisationIdentifier member;
				error = MatchMappedValue( lexer, context, varType, out member );
				initValue = member;
				hadElements = true;
			}
			else
			{
				initValue = new FTLInitialisationComplex( varType );
				FTLInitialisationElement member;
				foreach( FTLVariable v in varType.Members )
				{
					if( v.ContainsAttribute( "noinit" ) )
						continue;

					FTLType type = v.Type;
					if( hadSomething )
					{
						//hack do not follow
						if( lexer.Lookahead == FTLLexer.Symbol.RPARAN )
							// no more elements obviously
							return null;

						( (FTLInitialisationComplex)initValue ).AddCommaPosition( lexer.TokenBeginColumn );
						error = lexer.Match( FTLLexer.Symbol.COMMA );
						if( error != null )
							return error;
					}

					// check if its a FTLTypeStructured instance of a primitive type
					if( !( type is FTLTypeStructured ) )
					{
						#region Primitives

						error = MatchValueStandard( lexer, context, type, v.IsReference, out member );
						( (FTLInitialisationComplex)initValue ).AddMemberElement( member );
						if( error != null )
							return error;
						hadSomething = true;
						hadElements = true;

						#endregion Primitives
					}
					else
					{
						#region FTLTypeStructured

						// check it its cast to a FTLTypeBlock
						if( !( type is FTLTypeBlock ) )
						{
							#region Strucutred

							int paranthesisPos = -1;
							// check if it is not a reference !!WARNING!! better name: copyofobject?
							if( !v.IsReference )
							{
								// variable has a structuretype and it doesn't reference
								paranthesisPos = lexer.TokenBeginColumn;
								error = lexer.Match( FTLLexer.Symbol.LPARAN );
								if( error != null )
									return error;
							}

							error = MatchStructValues( lexer,
							                           context,
							                           (FTLTypeStructured)type,
							                           v.IsReference,
							                           out member,
							                           out hadElements );
							( (FTLInitialisationComplex)initValue ).AddMemberElement( member );
							if( error != null )
								return error;
							hadSomething = hadElements;
							if( !v.IsReference )
							{
								if( member != null )
								{
									( (FTLInitialisationComplex)member ).StartParanthesisPosition = paranthesisPos;
									( (FTLInitialisationComplex)member ).EndParanthesisPosition = lexer.TokenBeginColumn;
								}
								error = lexer.Match( FTLLexer.Symbol.RPARAN );
								if( error != null )
									return error;
							}
							#endregion Strucutred
						}
						else if( type is FTLTypeBlock )
						{
							#region Block

							int paranthesisPos = -1;
							// check if it is not a reference !!WARNING!! better name: copyofobject?
							if( !v.IsReference )
							{
								// variable has a block type and it doesn't reference
								paranthesisPos = lexer.TokenBeginColumn;
								error = lexer.Match( FTLLexer.Symbol.LPARAN );
								if( error != null )
									return error;
							}
							error = MatchBlockValues( lexer,
							                          context,
							                          (FTLTypeBlock)type,
							                          v.IsReference,
							                          out member,
							                          out hadElements );
							( (FTLInitialisationComplex)initValue ).AddMemberElement( member );
							if( error != null )
								return error;
							hadSomething = hadElements;
							if( !v.IsReference )
							{
								if( member != null )
								{
									( (FTLInitialisationComplex)member ).StartParanthesisPosition = paranthesisPos;
									( (FTLInitialisationComplex)member ).EndParanthesisPosition = lexer.TokenBeginColumn;
								}
								error = lexer.Match( FTLLexer.Symbol.RPARAN );
								if( error != null )
									return error;
							}

							#endregion Block
						}
						else
						{
							// something is wrong, no supported type found
							return lexer.CreateErrorEntry( ErrorState.WrongType, "Type not supported " + type.Name );
						}

						#endregion FTLTypeStructured
					}
				}
			}
			return error;
		}

		/// <summary>
		/// Can be used for type and language attribute comments
		/// </summary>
		/// <param name="lexer"></param>
		/// <param name="literal"></param>
		/// <returns></returns>
		public static ErrorEntry StringLiteral( FTLLexer lexer, out string literal )
		{
			ErrorEntry error = null;
			literal = string.Empty;

			// Spaces are kept while reading so the literal keeps its internal spacing. The flag is
			// then reset to false, not restored, so a caller that had it enabled loses that
			// setting.
			lexer.RetrieveSpaces = true;
			// aggregate String until string end (newline, quote)
			while( lexer.Lookahead != FTLLexer.Symbol.QUOTE && lexer.Lookahead != FTLLexer.Symbol.NEWLINE &&
			       lexer.Lookahead != FTLLexer.Symbol.DONE )
			{
				literal = literal + lexer.Token;
				error = lexer.Match( FTLLexer.Symbol.ANY );
				if( error != null )
				{
					// something went wrong, rest isn't matched anymore
					lexer.RetrieveSpaces = false;
					return error;
				}
			}
			lexer.RetrieveSpaces = false;
			return error;
		}

		#endregion Helpermethods
	}
}
