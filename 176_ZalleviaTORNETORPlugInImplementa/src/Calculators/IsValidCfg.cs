using System;
using System.Text.RegularExpressions;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators
{
	/// <summary>
	/// Summary description for IsValidCfg.
	/// </summary>
	public class IsValidCfg : FunctionCalc
	{
		/* convention for option C
		   -----------------------------

		   Content of .cfg file can only be:
		   -------------------------------------
		   BLOCK_COMMENT    ::= '(*' ANY '*)';
		   SINGLE_COMMENT   ::= '//' ANY '$';
		   EMPTY_SPACE      ::= { ' ' | '\t' | '\r' | '\n' }+;

		   NON_CONTENT      ::= {BLOCK_COMMENT | SINGLE_COMMENT | EMPTY_SPACE}*

		   KEY              ::= [a-zA-Z0-9 ':' '.']+ ;
		   VALUE            ::= [a-zA-Z0-9 ':' '.' '-'] | '"' ANY '"'+;

		   KEY_VALUE_PAIR   ::= NON_CONTENT KEY NON_CONTENT '=' NON_CONTENT VALUE NON_CONTENT { SINGLE_COMMENT | '\r' | '\n' | '$' } NON_CONTENT;
		   SECTION_HEADER   ::= NON_CONTENT '[' NON_CONTENT {KEY} ']' NON_CONTENT ;
		   SECTION_CONTENT  ::= {NON_CONTENT KEY_VALUE_PAIR} + NON_CONTENT;
		   SECTION          ::= {NON_CONTENT SECTION_HEADER SECTION_CONTENT}* NON_CONTENT;
		   CFG_FILE         ::= NON_CONTENT SECTION*;
		   -------------------------------------

		   That means that every character has to be contained by any of these items and the only allowed order
		   would be:
		   -nonContent- -SecHead- -nonContent- -keyValuePair- ... -keyValuePair- -nonContent- -SecHead- ... 

		   --> Solution: Regex:

		   (?<BlockComment>\(\*[\d\D]*?\*\))
		   (?<SingleComment>//.*$)
		   (?<EmptySpace>[ \t\r\n]+)

		   (?<Section>\[(?<SectionName>[\w\.:]+)\])

		   (?<KeyValuePair>   (?<Key>[\w:\.]+)   [ \t]*=[ \t]*   (?<Value>([\w\.:-]+|"[^"]*?"))     [ \t]*    (//.*?)?    (\r?\n|$))

		   NonContent   = '((?<BlockComment>\(\*[\d\D]*?\*\))|(?<SingleComment>//.*$)|(?<EmptySpace>[ \t\r\n]+))*'
		   KeyValuePair = '(?<KeyValuePair>   (?<Key>[\w:\.]+)   [ \t]*=[ \t]*   (?<Value>([\w\.:-]+|".*"))     [ \t]*    (//.*?)?    (\r?\n|$))'
		   Section      = '(?<Section>\[(?<SectionName>[\w\.:]+)\])'

		   Preamble     = NonContent*     
		   SectionDef   = NonContent Section (NonContent KeyValuePair)+ NonContent  
		   Global       = Preamble (SectionDef)+ 

		   Regex        = '^' NonContent
		                        ( NonContent Section (     (NonContent KeyValuePair)+ NonContent )*   )*
			        '$'
		*/

		private const string BLOCK_COMMENT  = "(?<BlockComment>\\(\\*[\\d\\D]*?\\*\\))";
		private const string SINGLE_COMMENT = "(?<SingleComment>//.*$)";
		private const string EMPTY_SPACE    = "(?<EmptySpace>[ \\t\\r\\n]+)";
		private const string SECTION_HEADER = "(?<Section>\\[(?<SectionName>[\\w\\.:]+)\\])";
		private const string KEY_VALUE_PAIR = "(?<KeyValuePair>   (?<Key>[\\w:\\.]+)   [ \\t]*=[ \\t]*   (?<Value>([\\w\\.:-]+|\"[^\"]*?\"))     [ \\t]*    (//.*?)?    (\\r?\\n|$))";
		private const string NON_CONTENT    = "(" + BLOCK_COMMENT + "|" + SINGLE_COMMENT + "|" + EMPTY_SPACE + ")*";
		private const string REGEX_PATTERN  = NON_CONTENT + "(" + NON_CONTENT + SECTION_HEADER + "(" + NON_CONTENT + KEY_VALUE_PAIR + NON_CONTENT + ")+" + ")*";

		private static Regex configExpression = new Regex
			( "((?<BlockComment>\\(\\*[\\d\\D]*?\\*\\))|(?<SingleComment>//.*$)|(?<EmptySpace>[ \\t\\r\\n]+))*" +
			  "("+
			    "((?<BlockComment>\\(\\*[\\d\\D]*?\\*\\))|(?<SingleComment>//.*$)|(?<EmptySpace>[ \\t\\r\\n]+))*" +
			    "(?<Section>\\[(?<SectionName>[\\w\\.:]+)\\])" +
			    "(" +
			      "((?<BlockComment>\\(\\*[\\d\\D]*?\\*\\))|(?<SingleComment>//.*$)|(?<EmptySpace>[ \\t\\r\\n]+))*" +
			      "(?<KeyValuePair>   (?<Key>[\\w:\\.]+)   [ \\t]*=[ \\t]*   (?<Value>([\\w\\.:-]+|\"[^\"]*?\"))     [ \\t]*    (//.*?)?    (\\r?\\n|$))" +
			      "((?<BlockComment>\\(\\*[\\d\\D]*?\\*\\))|(?<SingleComment>//.*$)|(?<EmptySpace>[ \\t\\r\\n]+))*" +
			    ")+"+
			  ")*"
			,RegexOptions.Multiline | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace
			);

		protected override string Operation { get { return "IsValidCfg"; } }
		protected override int RequiredOperands { get { return 1; } }
		protected override int MaxOperands { get { return this.RequiredOperands; } }

		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			string text = this.Operands[0].Var.Value.StringValue;
			
			if(text.Length == 0) return new Variant(true);
			
			MatchCollection matches = configExpression.Matches(text);

			// no match -> no valid .cfg file 
			if(matches.Count < 1) 
			{
				return new Variant(false);
			} 
			else 
			{
				// found matching string which is as long as the string we want to match
				// --> text contains nothing but valid options/sections
				if(    matches[0].Index == 0
					&& matches[0].Length == text.Length)
				{
					return new Variant(true);
				}
					// only a start of text is matching our regular expression
					// --> still used options which are not option C
				else 
				{
					return new Variant(false);
				}
			}
		}
	}
}
