/*
 * Represents a named, typed instance and parses its type, attributes and optional initial value
 * from lexer tokens. ParseInstanceDetails resolves the type name against the enclosing block first
 * and the global symbol tree second. It substitutes an FTLTypeUnknown placeholder when neither
 * knows the name. It then passes the text after ':=' to parseVarValue, which chooses a parser by
 * type and recurses through parseArrayInitialisation for arrays. When a value cannot be parsed
 * because its type is unknown, the creator stores the source text and context in the refinishing
 * fields, and RefinishParsing later runs the same steps over that text.
 */
namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.IO;

	using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser;
	using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;

	#endregion

	public abstract class FTLInstance : FTLEntity, IFTLRedefinable, IFTLRefinishable
	{
		/// <summary>
		/// May hold an FTLTypeUnknown placeholder until RefinishParsing replaces it.
		/// </summary>
		protected FTLType					type;				
		protected FTLInitialisationElement	initializationValue;

		protected string				currentValue;

		/// <summary>
		/// Source text and parser context kept for deferred parsing; both stay null unless a
		/// creator assigns them.
		/// </summary>
		protected string				refinishingString;
		protected FTLParserContext		refinishingContext;

		/// <summary>
		/// Fixed at construction; RefinishParsing does not change it.
		/// </summary>
		private readonly bool isReference;
		
		public FTLType Type                               
		{ 
			get { return this.type; }
			set { this.type = value; }
		}

		public FTLInitialisationElement InitializationValue
		{
			get { return initializationValue; }
			set { initializationValue = value; }
		}
		
		public string CurrentValue
		{
			get { return currentValue; }
			set { currentValue = value; }
		}
		
		public bool IsReference
		{
			get { return isReference; }
		}

		protected FTLInstance(string name, FTLTypeStructured surroundingType, FTLEntity.Scopes scope, int lineNumber, FTLType type, bool isReference) 
							: base(name, surroundingType, scope, lineNumber)
		{
			this.type = type;
			this.isReference = isReference;
		}

		public abstract int GetChecksum();

		/// <summary>
		/// Parses refinishingString again with a fresh lexer that starts without the original line
		/// and column offsets, so it may only be called once those fields are set. Unlike the
		/// Create methods, it reports any parse error as an ArgumentException naming the instance.
		/// On success it replaces Type and InitializationValue and adds the attributes and inline
		/// comment again.
		/// </summary>
		public void RefinishParsing()
		{
			using (StringReader reader = new StringReader(refinishingString))
			{
				FTLLexer lexer = new FTLLexer(reader);

				// instance name
				ErrorEntry error = lexer.Match(FTLLexer.Symbol.ID);
				if (error != null)
					throw new ArgumentException("Parsing failed while parsing instance: " + this.Name);
				
				// ':'
				error = lexer.Match(FTLLexer.Symbol.COLON);
				if (error != null)
					throw new ArgumentException("Parsing failed while parsing instance: " + this.Name);

				bool retrieveLineComments = lexer.RetrieveLineComments;
				lexer.RetrieveLineComments = true;
				
				FTLInitialisationElement initElement;
				FTLType type;
				Dictionary<string, string> localAttributes;
				bool cannotParse;
				error = ParseInstanceDetails(lexer, refinishingContext, surroundingType, false, out initElement, out type, out localAttributes, out cannotParse);
				if (error != null)
					throw new ArgumentException("Parsing failed while parsing instance: " + this.Name);
					
				this.Type = type;
				this.initializationValue = initElement;

				foreach (KeyValuePair<string, string> attrib in localAttributes)
					this.AddAttribute(attrib.Key, attrib.Value);

				error = CheckAttributes(lexer, this);
				if (error != null)
					throw new ArgumentException("Parsing failed while parsing instance: " + this.Name);
				
				// get inline comment and save it as attribute
				string comment = lexer.MatchTillEndOfLineRetrievingCommentIfEnabled();
				if (!string.IsNullOrEmpty(comment))
					comment = comment.Substring(2, (comment.Length - 2)).Trim();
				
				if (!this.ContainsAttribute("varcomment"))
					this.AddAttribute("varcomment", comment);

				lexer.RetrieveLineComments = retrieveLineComments;
			}
		}

		/// <summary>
		/// Returns the type only when the key equals its name, otherwise null; the setter ignores
		/// the key and always replaces the type.
		/// </summary>
		public FTLType this[string typeName]
		{
			get
			{
				if (typeName == type.Name)
					return type;
				else
					return null;
			}
			set{type = value;}
		}

		/// <summary>
		/// Reads the type part and the rest of the definition up to the line comment, and returns
		/// null or the first error. attributes is never null. initialValue stays null when no ':='
		/// follows or when parsing is deferred. The deferral flag is true only when the type, or an
		/// array's base type, is unknown, the instance is not a reference, and an initial value
		/// follows.
		/// </summary>
		public static ErrorEntry ParseInstanceDetails(FTLLexer lexer, FTLParserContext context,	FTLTypeStructured surroundingType, 
			bool isRef, out FTLInitialisationElement initialValue, out FTLType type, out Dictionary<string, string> attributes, out bool cannotParseBecauseOfUnknownType)
		{
			initialValue = null;
			type = null;
			attributes = new Dictionary<string, string>();
			cannotParseBecauseOfUnknownType = false;

			ErrorEntry error;

			// An array declaration is read as ARRAY, its dimensions, an optional MAPTO, and then
			// the base type name.
			if (lexer.Token.Equals("ARRAY"))
			{
				// array instance

				bool isMapTo = false;

				// read 'ARRAY'
				lexer.Match(FTLLexer.Symbol.ID);
			
				List<FTLTypeArray.FTLArrayDimension> dimensions;
				error = FTLParserContext.ParseArray(lexer, out dimensions);
				if (error != null)
					return error;

				if (lexer.Token.Equals("MAPTO"))
				{
					lexer.Match(FTLLexer.Symbol.ID);
					isMapTo = true;
				}

				int typeColumn = lexer.TokenBeginColumn;

				FTLType baseType;
				// Types local to an enclosing block shadow global ones of the same name; any other
				// surrounding type, or none, goes straight to the symbol tree.
				if (surroundingType != null && surroundingType is FTLTypeBlock)
				{
					baseType = ((FTLTypeBlock)surroundingType).LookupType(lexer.Token);
					if (baseType == null)
						baseType = context.SymbolTree.LookupType(lexer.Token);
				}
				else
					baseType = context.SymbolTree.LookupType(lexer.Token);

				// A placeholder lets the array type be built now, so that its name and dimensions
				// exist even before the base type is known.
				if (baseType == null)
					baseType = new FTLTypeUnknown(lexer.Token, lexer.LineNo);

				// read base type
				error = lexer.Match(FTLLexer.Symbol.ID);
				if (error != null)
					return error;				
				
				// For dimensions with DimText "1..3" and "0..4", MAPTO and base INT, this builds
				// "ARRAY [1..3, 0..4] OF MAPTO INT"; the Substring removes the trailing ", ".
				string fullTypeName = "ARRAY [";
				foreach (FTLTypeArray.FTLArrayDimension dimension in dimensions)
					fullTypeName += dimension.DimText + ", ";
				fullTypeName = fullTypeName.Substring(0, fullTypeName.Length - 2) + "] OF ";
				if (isMapTo)
					fullTypeName += "MAPTO ";
				fullTypeName += baseType.Name;

				type = new FTLTypeArray(fullTypeName, FTLEntity.Scopes.None, lexer.LineNo, baseType, dimensions, isMapTo, true);

				if (baseType is FTLTypeUnknown)
				{
					// The array type, not the surrounding type, is registered against the unknown
					// name. Reference instances are not deferred, because parseVarValue reads
					// their value through MatchMappedValue whatever the type.
					context.EnlistUnkownType(baseType.Name, type, lexer.LineNo, typeColumn);
					cannotParseBecauseOfUnknownType = !isRef;
				}
							
				// ok, we are done
			}
			else
			{
				// standard instance
				int typeColumn = lexer.TokenBeginColumn;

				if (surroundingType != null && surroundingType is FTLTypeBlock)
				{
					type = ((FTLTypeBlock)surroundingType).LookupType(lexer.Token);
					if (type == null)
						type = context.SymbolTree.LookupType(lexer.Token);
				}
				else
					type = context.SymbolTree.LookupType(lexer.Token);

				if (type == null)
				{
					type = new FTLTypeUnknown(lexer.Token, lexer.LineNo);
					// Here the surrounding type is registered against the unknown name, unlike the
					// array branch.
					context.EnlistUnkownType(lexer.Token, surroundingType, lexer.LineNo, typeColumn);
					cannotParseBecauseOfUnknownType = !isRef;
				}

				// read type
				error = lexer.Match(FTLLexer.Symbol.ID);
				if (error != null)
					return error;
																	
				// string type size specifier
				if (type is FTLTypeString && lexer.Lookahead == FTLLexer.Symbol.LBRACK)
				{
					if(!(type is FTLTypeString))
						return lexer.CreateSyntaxError();

					error = lexer.Match(FTLLexer.Symbol.LBRACK);
					if (error != null)
						return error;
					
					error = lexer.Match(FTLLexer.Symbol.INT);
					if (error != null)
						return error;

					error = lexer.Match(FTLLexer.Symbol.RBRACK);
					if (error != null)
						return error;
				}
			}
						
			// check for variable modifier
			FTLParserContext.CheckModifier(lexer, attributes);

			// check for language property
			error = FTLParserContext.CheckLanguageAttribute(lexer, attributes);
			if (error != null)
				return error;

			// Only a colon after the type details starts an initial value, matched as ':' followed
			// by '='.
			if (lexer.Lookahead == FTLLexer.Symbol.COLON)
			{		
				// get initial value
				lexer.RetrieveSpaces = true;
				lexer.Match(FTLLexer.Symbol.COLON);
				lexer.RetrieveSpaces = false;

				error = lexer.Match(FTLLexer.Symbol.EQUAL);
				if (error != null)
					return error;
		
				// When parsing is deferred, the value tokens are left unread and error keeps the
				// language-attribute result, which is null at this point.
				if (!cannotParseBecauseOfUnknownType)
					error = parseVarValue(lexer, context, type, isRef, out initialValue);
				// else: Will be parsed later.

			}
			else
				cannotParseBecauseOfUnknownType = false;

			return error;

		}

		/// <summary>
		/// Dispatches on the declared type. References read a mapped identifier; blocks and structs
		/// read a parenthesised list; arrays recurse per dimension; unknown types are skipped;
		/// everything else is read as a standard value.
		/// </summary>
		private static ErrorEntry parseVarValue(FTLLexer lexer, FTLParserContext context, FTLType varType, bool isRef, out FTLInitialisationElement initValue)
		{
			ErrorEntry error = null;

			initValue = null;

			if (isRef)
			{
				FTLInitialisationIdentifier identInit;
				error = FTLParserContext.MatchMappedValue(lexer, context, varType, out identInit);
				initValue = identInit;
			}
			else
			{
				bool matchFlag;

				// A block is also an FTLTypeStructured (it is passed where that type is expected),
				// so this test must come before the structured one or blocks would go to
				// MatchStructValues.
				if (varType is FTLTypeBlock)
				{
					// block value
					int startPos = lexer.TokenBeginColumn;

					error = lexer.Match(FTLLexer.Symbol.LPARAN);
					if (error != null)
						return error;
					
					error = FTLParserContext.MatchBlockValues(lexer, context, (FTLTypeBlock)varType, false, out initValue, out matchFlag);
					// We need the start and end positions of the FTLInitialisationComplex element for refinishing parsing of unknown types.
					if (initValue != null)
					{
						((FTLInitialisationComplex)initValue).StartParanthesisPosition = startPos;
						((FTLInitialisationComplex)initValue).EndParanthesisPosition = lexer.TokenBeginColumn;
					}

					// The parenthesis positions are recorded before this check, so a partly
					// matched value still carries them.
					if (error != null)
						return error;
					
					error = lexer.Match(FTLLexer.Symbol.RPARAN);
					if (error != null)
						return error;
				}
				else if (varType is FTLTypeStructured)
				{
					// struct value
					int startPos = lexer.TokenBeginColumn;

					error = lexer.Match(FTLLexer.Symbol.LPARAN);
					if (error != null)
						return error;
					
					error = FTLParserContext.MatchStructValues(lexer, context, (FTLTypeStructured)varType, false, out initValue, out matchFlag);
					// We need the start and end positions of the FTLInitialisationComplex element for refinishing parsing of unknown types.
					if (initValue != null)
					{
						((FTLInitialisationComplex)initValue).StartParanthesisPosition = startPos;
						((FTLInitialisationComplex)initValue).EndParanthesisPosition = lexer.TokenBeginColumn;
					}

					if (error != null)
						return error;
					
					error = lexer.Match(FTLLexer.Symbol.RPARAN);
					if (error != null)
						return error;
				}
				else if (varType is FTLTypeArray)
				{
					// match all array dimensions
					initValue = new FTLInitialisationArrayFields(((FTLTypeArray)varType).Dimensions, varType);

					error = parseArrayInitialisation(lexer, context, ((FTLTypeArray)varType).ArrayType, ((FTLTypeArray)varType).HoldsReferences, ((FTLTypeArray)varType).Dimensions, (FTLInitialisationArrayFields)initValue);
					if (error != null)
						return error;
				}
				else if (varType is FTLTypeUnknown)
				{
					// The value tokens are skipped; initValue stays null and no error is reported.
					FTLParserContext.MatchUnknownValues(lexer);
				}
					else
				{
					// standard primitive init value
					error = FTLParserContext.MatchValueStandard(lexer, context, varType, false, out initValue);
				}
			}					

			return error;
		}

		/// <summary>
		/// Fills initValue in row-major order and pads missing fields with null. For dimensions 2
		/// by 3 and the text ((1,2),(3)), the first row gives 1, 2 and one null when ')' arrives
		/// early, and the second row gives 3, null, null, which is six elements in total.
		/// </summary>
		private static ErrorEntry parseArrayInitialisation(FTLLexer lexer, FTLParserContext context, FTLType varType, bool isRef, IList<FTLTypeArray.FTLArrayDimension> dimensions, 
															FTLInitialisationArrayFields initValue)
		{
			ErrorEntry error = null;
			if (lexer.Lookahead == FTLLexer.Symbol.LPARAN)
			{
				// Each element's begin column points just past the '(' or ',' in front of it.
				int beginPosition = lexer.TokenBeginColumn + 1;

				lexer.Match(FTLLexer.Symbol.LPARAN);
				
				// For several dimensions, each row of the outermost dimension is parsed
				// recursively with the remaining dimensions.
				if (dimensions.Count > 1)
				{	
					// drop most outer dimension
					IList<FTLTypeArray.FTLArrayDimension> newDims = new List<FTLTypeArray.FTLArrayDimension>(dimensions.Count - 1);
					for (int i = 1; i < dimensions.Count; i++)
						newDims.Add(dimensions[i]);

					for (int i = 0; i < dimensions[0].NumFields; i++)
					{
						error = parseArrayInitialisation(lexer, context, varType, isRef, newDims, initValue);
						if (error != null)
							return error;

						if (i != dimensions[0].NumFields - 1)
						{
							// parse ','
							if (lexer.Lookahead == FTLLexer.Symbol.COMMA)
							{
								error = lexer.Match(FTLLexer.Symbol.COMMA);
								if (error != null)
									return error;
							}
							else
							{
								// Rows missing before ')' are padded: from row i up to NumFields
								// minus 2, one full sub-array of nulls is added for each row.
								for (; i < dimensions[0].NumFields - 1; i++)
								{
									// Missing array fields are being filled with null.
									fillEmptyArrayInitialisation(newDims, initValue);
								}

								break;
							}
						}
					}
				}
				else
				{
					for (int i = 0; i < dimensions[0].NumFields; i++)
					{
						FTLInitialisationElement init;
						error = parseVarValue(lexer, context, varType, isRef, out init);
						if (error != null)
						{
							// A failed element is still added, with end column -1, before the
							// error is returned.
							initValue.AddElement(init, beginPosition, -1);
							return error;
						}

						initValue.AddElement(init, beginPosition, lexer.TokenBeginColumn);

						if (lexer.Lookahead == FTLLexer.Symbol.COMMA)
						{
							beginPosition = lexer.TokenBeginColumn + 1;

							error = lexer.Match(FTLLexer.Symbol.COMMA);
							if (error != null)
								return error;
						}
						else
						{
							// Pads the rest of this row: with NumFields 3 and ')' after the first
							// value (i = 0), two nulls are added.
							for (; i < dimensions[0].NumFields - 1; i++)
							{
								// Missing array fields are being filled with null.
								initValue.AddElement(null, beginPosition, lexer.TokenBeginColumn);
							}

							break;
						}
					}
				}

				error = lexer.Match(FTLLexer.Symbol.RPARAN);
			}
			else
			{
				// Without '(' nothing is consumed, and every field of this (sub)array becomes null
				// with positions -1.
				fillEmptyArrayInitialisation(dimensions, initValue);
			}

			return error;
		}

		/// <summary>
		/// Adds one null element per field, which is the product of every dimension's NumFields;
		/// for 2 by 3 that is 6, each with positions -1.
		/// </summary>
		private static void fillEmptyArrayInitialisation(IList<FTLTypeArray.FTLArrayDimension> dimensions, FTLInitialisationArrayFields initValue)
		{
			if (dimensions.Count > 1)
			{	
				// drop most outer dimension
				IList<FTLTypeArray.FTLArrayDimension> newDims = new List<FTLTypeArray.FTLArrayDimension>(dimensions.Count - 1);
				for (int i = 1; i < dimensions.Count; i++)
					newDims.Add(dimensions[i]);

				for (int i = 0; i < dimensions[0].NumFields; i++)
				{
					fillEmptyArrayInitialisation(newDims, initValue);
				}
			}
			else
			{
				for (int i = 0; i < dimensions[0].NumFields; i++)
				{
					initValue.AddElement(null, -1, -1);
				}
			}
		}
	}
}
