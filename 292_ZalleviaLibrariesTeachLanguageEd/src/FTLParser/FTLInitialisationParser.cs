/*
 * Parses one variable declaration with its initialisation from a stream and answers cursor-column
 * queries about it for editor hints. The constructor keeps the stream and creates an empty parser
 * context. PresetTypes replaces the types in that context, and Parse passes the same context to
 * the variable parser, so types have to be preset before Parse to take part. Each query method
 * reads the variable that Parse stored, so they return null, an empty string or -1 until a
 * variable has been parsed. Nested complex initialisations are searched recursively by their
 * parenthesis columns to find the one that encloses the cursor.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using FTLEntities = Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser
{
    /// <summary>
    /// Parses a variable creation with its initialisation and provides
    /// information about the type and parameter at a cursor position.
    /// </summary>
    public class FTLInitialisationParser
    {
        /// <summary>
        /// Handed to the variable parser in parse, so it has to be set before Parse is called.
        /// </summary>
        private FTLEntities.FTLEntity.Scopes scope;
        /// <summary>
        /// Stays null unless Parse finds an identifier as the first token and the variable parser
        /// returns a result.
        /// </summary>
        private FTLEntities.FTLVariable var = null;
        private Stream source = null;
        private StreamReader reader;
        private FTLLexer lexer;
        private FTLParserContext context;
        
        public FTLEntities.FTLEntity.Scopes Scope
        {
            get
            {
                return this.scope;
            }
            set
            {
                this.scope = value;
            }
        }

        /// <summary>
        /// Gets the FTL context. This can be used to extend the information in the base library
        /// context.
        /// </summary>
        public FTLParserContext Context
        {
            get
            {
                return this.context;
            }
        }

        /// <summary>
        /// Gets the found type.
        /// </summary>
        public FTLEntities.FTLType Type
        {
            get
            {
                if (this.Variable != null)
                {
					return this.Variable.Type;
                }
                return null;
            }
        }
        
        /// <summary>
        /// Gets the found variable.
        /// </summary>
        public FTLEntities.FTLVariable Variable
        {
            get
            {
                return this.var;
            }
        }

        /// <summary>
        /// The list must contain only FTLType elements, because ToArray(typeof(FTLType)) throws
        /// InvalidCastException for any other element; the old types are cleared before the new
        /// ones are added.
        /// </summary>
        public void PresetTypes(ArrayList types)
        {
            this.context.SymbolTree.ClearTypes();
            this.context.SymbolTree.AddTypes((FTLEntities.FTLType[])types.ToArray(typeof(FTLEntities.FTLType)));
        }

        /// <summary>
        /// Gets the Type under the given code-column.
        /// </summary>
        public FTLEntities.FTLType GetTypeUnderCursor(int cursorPos/*column in source code*/, out bool isInsideComplexParantheses)
        {
            // Set to false first so that every return path leaves the out parameter assigned.
            isInsideComplexParantheses = false;
            if (this.Variable != null)
            {
                if (this.Variable.InitializationValue is FTLEntities.FTLInitialisationComplex)
                {
                    // Gets the innermost complex initialisation whose parentheses enclose the
                    // cursor, or null when the cursor is outside all of them.
                    FTLEntities.FTLInitialisationComplex comInit = this.findComplexInitByColumn((FTLEntities.FTLInitialisationComplex)this.Variable.InitializationValue, cursorPos);
                    if (comInit != null)
                    {
                        isInsideComplexParantheses = true;
                        return comInit.Type;
                    }
                }
                else if (this.Variable.InitializationValue is FTLEntities.FTLInitialisationArrayFields)
                {
                    // For array initialisations the field list decides both the result and the
                    // flag. The element type is returned when the cursor is on a value, and the
                    // array type otherwise. This cast assumes the variable's type is an
                    // FTLTypeArray whenever its initialisation is an array field list.
                    if (((FTLEntities.FTLInitialisationArrayFields)this.Variable.InitializationValue).IsCursorPositionAtValue(cursorPos, out isInsideComplexParantheses))
                    {
                        return ((FTLEntities.FTLTypeArray)this.Variable.Type).ArrayType;
                    }
                    return this.Variable.Type;
                }
            }
            // Reached when there is no variable, when the initialisation is of neither kind, or
            // when the cursor lies outside every complex parenthesis.
            return null;
        }

        public string GetParameterString(int cursorPos /*column in source code*/)
        {
            if (this.Variable != null)
            {
                bool isInsideComplexParantheses;
                FTLEntities.FTLType type = this.GetTypeUnderCursor(cursorPos, out isInsideComplexParantheses);
				if (type != null)
				{
					if (type is FTLEntities.FTLTypeStructured)
					{
						string relenvantType = string.Empty;
						// Blocks are tested first so that their inherited members are listed;
						// other structured types list only their own members.
						if (type is FTLEntities.FTLTypeBlock)
						{
							relenvantType = this.initializationInheritance((FTLEntities.FTLTypeBlock)type, string.Empty);
						}
						else if (type is FTLEntities.FTLTypeStructured)
						{
							relenvantType = this.initializationStruct((FTLEntities.FTLTypeStructured)type, string.Empty);
						}

						// Every member entry ends in ", ", so the last separator is cut off. For
						// example "a : INT, b : BOOL, " becomes "a : INT, b : BOOL".
						if (relenvantType.EndsWith(", "))
						{
							relenvantType = relenvantType.Substring(0, relenvantType.Length - 2);
						}
						return relenvantType;
					}
					if (type is FTLEntities.FTLTypeArray)
					{
						// Arrays get a template such as "<INT>" instead of a member list.
						return this.GetInitializationTemplateString(type);
					}
				}
			}
            return string.Empty;

        }

        private FTLEntities.FTLInitialisationComplex findComplexInitByColumn(FTLEntities.FTLInitialisationComplex ci, int cursorPos)
        {
            FTLEntities.FTLInitialisationComplex relevantInit = null;
            // A start position of -1 means no opening parenthesis was recorded, so this
            // initialisation can't enclose the cursor.
            if (ci.StartParanthesisPosition == -1)
            {
                return null;
            }
            else if (cursorPos > ci.StartParanthesisPosition && (cursorPos <= ci.EndParanthesisPosition || ci.EndParanthesisPosition == -1))
            {
                // The cursor is inside when it lies strictly after the opening parenthesis and at
                // or before the closing one, or anywhere after it while the closing one is missing
                // (-1). With start 5 and end 12, columns 6 to 12 match and column 5 does not.
                foreach (FTLEntities.FTLInitialisationElement member in ci.Members)
                {
                    if (member is FTLEntities.FTLInitialisationComplex)
                    {
                        //check all members
                        relevantInit = this.findComplexInitByColumn((FTLEntities.FTLInitialisationComplex)member, cursorPos);
                    }
                    // The first nested complex member that encloses the cursor wins, which makes
                    // the search return the deepest match.
                    if (relevantInit != null)
                    {
                        return relevantInit;
                    }
                }
                //return this complex, if no member is relevant
                return ci;
            }
            return null;
        }

        public int GetParameterIndexByColumn(int cursorPos /*column in source code*/)
        {
			if (this.Variable == null)
			{
				return -1;
			}
			if (this.Variable.Type is FTLEntities.FTLTypeStructured)
			{
				// Expects a structured variable's initialisation value to be a complex
				// initialisation.
				return this.internalGetParameterIndexByColumn(cursorPos, (FTLEntities.FTLInitialisationComplex)this.Variable.InitializationValue);
			}
			if (this.Variable.Type is FTLEntities.FTLTypeArray)
			{
				// For arrays, the index is computed only within the element under the cursor, and
				// only when that element is a complex initialisation.
				FTLEntities.FTLInitialisationElement initElement = ((FTLEntities.FTLInitialisationArrayFields)this.Variable.InitializationValue).GetInitialisationAtCursorPosition(cursorPos);
				if (initElement is FTLEntities.FTLInitialisationComplex)
				{
					return this.internalGetParameterIndexByColumn(cursorPos, (FTLEntities.FTLInitialisationComplex)initElement);
				}
			}
			return -1;
        }

        private int internalGetParameterIndexByColumn(int cursorPos /*column in source code*/, FTLEntities.FTLInitialisationComplex comInit)
        {
            FTLEntities.FTLInitialisationComplex ci = this.findComplexInitByColumn(comInit, cursorPos);
            if (ci == null)
            {
                return -1;
            }
            // Counts the commas before the cursor and stops at the first comma that is not before
            // it, so CommaPositions must be in ascending order. With commas at 8 and 15, cursor 10
            // gives 1 and cursor 8 gives 0.
            int result = 0;
            foreach (int comma in ci.CommaPositions)
            {
                if (cursorPos > comma)
                {
                    ++result;
                }
                else
                {
                    return result;
                }
            }
            return result;
        }

        private string initializationInheritance(FTLEntities.FTLTypeBlock block, string paramString)
        {
            //recursively create initString for variable initialization
            if (block.Parent != null)
            {
                // Recursing into the parent first puts the inherited members ahead of this block's
                // own members, ordered from the root block down. Callers pass an empty string.
                paramString += this.initializationInheritance(block.Parent, paramString);
            }
            
            //add members of this level
            foreach (FTLEntities.FTLVariable v in block.Members)
            {
                // Members with the "noinit" attribute are left out of the parameter hint.
                if (v.ContainsAttribute("noinit"))
                {
                    continue;
                }
                
                if (v.IsReference)
                {
                    // Reference members get a MAPTO prefix, for example "x : MAPTO T, ".
                    paramString += v.Name + " : MAPTO " + v.Type.Name + ", ";
                }
                else
                {
                    paramString += v.Name + " : " + v.Type.Name + ", ";
                }
            }
            return paramString;
        }


        /// <summary>
        /// Unlike initializationInheritance, this walks no parent chain and writes no MAPTO prefix.
        /// </summary>
        private string initializationStruct(FTLEntities.FTLTypeStructured structure, string paramString)
        {
            //add members of this level
            foreach (FTLEntities.FTLVariable v in structure.Members)
            {
                if (v.ContainsAttribute("noinit"))
                {
                    continue;
                }
                paramString += v.Name + " : " + v.Type.Name + ", ";
            }
            return paramString;
        }

        public string GetInitializationTemplateString(FTLEntities.FTLType type)
        {
            string typePattern;

            //check for basic type
            if (type is FTLEntities.FTLTypeArray)
            {
                // An array holding references gives "<MAPTO Elem>" and other arrays give "<Elem>",
                // both built from the element type. Any non-array type gives "<TypeName>".
                if (((FTLEntities.FTLTypeArray)type).HoldsReferences)
                {
                    typePattern = "<MAPTO " + ((FTLEntities.FTLTypeArray)type).ArrayType.Name + ">";
                }
                else
                {
                    typePattern = "<" + ((FTLEntities.FTLTypeArray)type).ArrayType.Name + ">";
                }
            }
            else
            {
                /* insert default parameters for type */
                typePattern = "<" + type.Name + ">";
            }
            return typePattern;
        }

        /// <summary>
        /// Parse the Creation and Initialisation of the Variable.
        /// </summary>
        private void parse()
        {
            // Parsing happens only when the first token is an identifier; otherwise the variable
            // stays null.
            if (this.lexer.Lookahead == FTLLexer.Symbol.ID)
            {
                this.var = FTLParserContext.VariableInitialisation(this.lexer, this.context, this.scope);
            }
        }

        /// <summary>
        /// A null stream is accepted here and is rejected only when Parse runs.
        /// </summary>
        public FTLInitialisationParser(Stream s)
        {
            this.source = s;
            this.context = new FTLParserContext();
        }

        /// <summary>
        /// Calls the parser to parse the source file.
        /// </summary>
        public void Parse()
        {
            if (this.source != null)
            {
                try
                {
                    // Disposing the StreamReader at the end of the using block also closes the
                    // source stream, so a second Parse on the same instance has no readable
                    // stream.
                    using (this.reader = new StreamReader(this.source, Encoding.Default))
                    {
                        this.lexer = new FTLLexer(this.reader);
                        this.lexer.RetrieveNewLines = true;
                        this.parse();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception during reading or parsing is written to the console and not
                    // rethrown. The variable then keeps its previous value.
                    Console.Write("The file could not be read: ");
                    Console.WriteLine(ex.Message);
                }
            }
            else
            {
                throw new ArgumentException("Souce is null");
            }
        }
    }
}
