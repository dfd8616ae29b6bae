/*
 * Parses one textual constant definition (a name, a colon, an optional MAPTO, then the type
 * details) into an FTLConstant. CreateFTLConstant runs an FTLLexer over the definition. It hands
 * type, attribute and initial-value parsing to FTLInstance.ParseInstanceDetails, then copies the
 * attributes and the trailing line comment onto the new constant. When the initial value cannot be
 * parsed because its type is still unknown, the constant is registered with the parser context and
 * keeps its source text, so that RefinishParsing can parse it again later.
 */
namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
	#region Using Directives

	using System;
	using System.IO;
	using System.Collections.Generic;

	using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser;
	using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;

	#endregion

	public class FTLConstant : FTLInstance
	{
		/// <summary>
		/// Only the initial value is stored here; the name, scope, line, type and reference flag go
		/// to FTLInstance.
		/// </summary>
		public FTLConstant(string name, FTLTypeStructured surroundingType, FTLEntity.Scopes scope, int lineNumber, FTLType type, bool isReference, FTLInitialisationElement initializationValue)
			: base(name, surroundingType, scope, lineNumber, type, isReference)
		{
			this.initializationValue = initializationValue;
		}	

		/// <summary>
		/// Returns null on success or the first ErrorEntry. The constant stays null for errors met
		/// before the type details are parsed, but it is already set when the attribute check
		/// fails.
		/// </summary>
		public static ErrorEntry CreateFTLConstant(FTLParserContext context, FTLTypeBlock surroundingType, string definition, FTLEntity.Scopes scope, int lineNumber, int column, out FTLConstant constant)
		{
			using (StringReader reader = new StringReader(definition))
			{
				constant = null;

				FTLLexer lexer = new FTLLexer(reader, lineNumber, column);

				// read name
				string instanceName = lexer.Token;
				
				ErrorEntry error = lexer.Match(FTLLexer.Symbol.ID);
				if (error != null)
					return error;
				
				// read ':'
				error = lexer.Match(FTLLexer.Symbol.COLON);
				if (error != null)
					return error;

				bool isReference = false;
				if (lexer.Token.Equals("MAPTO"))
				{
					// MAPTO directly after the colon marks the constant as a reference, which
					// later makes its value be read as a mapped identifier.
					lexer.Match(FTLLexer.Symbol.ID);
					isReference = true;
				}

				// Comments must come back as tokens so the trailing line comment can be read at
				// the end; the earlier setting is put back before returning.
				bool retrieveLineComments = lexer.RetrieveLineComments;
				lexer.RetrieveLineComments = true;

				FTLInitialisationElement initValue;
				FTLType type;
				Dictionary<string, string> attributes;
				bool cannotParse;
				error = ParseInstanceDetails(lexer, context, surroundingType, isReference, out initValue, out type, out attributes, out cannotParse);
				if (error != null)
					return error;

				// The line stored is the lexer's current line after parsing, not the lineNumber
				// argument.
				constant = new FTLConstant(instanceName, surroundingType, scope, lexer.LineNo, type, isReference, initValue);
				// The raw definition and context kept here are exactly what RefinishParsing reads
				// to parse the constant again.
				if (cannotParse)
				{
					context.EnlistInstanceWithUnparsedInitialisation(constant);
					constant.refinishingString = definition;
					constant.refinishingContext = context;
				}

				foreach (KeyValuePair<string, string> attrib in attributes)
					constant.AddAttribute(attrib.Key, attrib.Value);

				error = CheckAttributes(lexer, constant);
				if (error != null)
					return error;

				// get inline comment and save it as attribute
				string comment = lexer.MatchTillEndOfLineRetrievingCommentIfEnabled();
				// Drops the first two characters and trims the rest; a null or empty comment is
				// passed on unchanged.
				if (!string.IsNullOrEmpty(comment))
					comment = comment.Substring(2, (comment.Length - 2)).Trim();

				// An explicit varcomment attribute takes precedence over the inline comment.
				if (!constant.ContainsAttribute("varcomment"))
					constant.AddAttribute("varcomment", comment);

				lexer.RetrieveLineComments = retrieveLineComments;

				return null;
			}

		}
		
		/// <summary>
		/// Always throws for constants.
		/// </summary>
		public override int GetChecksum()
		{
			throw new NotSupportedException();
		}
	}

}
