/*
 * Reads a stream through an FTLLexer and hands each line that starts with an identifier to
 * FTLParserContext.Variable, which works on the shared FTLParserContext and its symbol tree. A
 * caller creates the parser with a stream, may call PresetTypes and set Scope, then calls Parse.
 * Afterwards Context holds the errors and unknown types that were gathered. A line that fails is
 * recorded and skipped to its end, so the following lines still parse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser
{
    /// <summary>
    /// A parser that only searches for variables.
    /// </summary>
    internal class FTLVariableParser
    {

        private System.Drawing.Point varLocation;
        private System.Drawing.Point endVarLocation;
        private readonly Stream source;
        private StreamReader reader;
        private FTLLexer lexer;
        private readonly FTLParserContext context;

        /// <summary>
        /// Scope handed to every FTLParserContext.Variable call, so set it before Parse.
        /// </summary>
        private FTLEntity.Scopes scope;
        public FTLEntity.Scopes Scope {
            get { return scope; }
            set { scope = value; }
        }

        public FTLParserContext Context
        {
            get { return context; }
        }

        /// <summary>
        /// Drives the lexer until DONE. An identifier starts a variable line, and a failed one is
        /// recorded before the rest of its line is skipped, so parsing resumes on the next line.
        /// Lone newlines are consumed, and any other leading token becomes a syntax error with the
        /// same skip.
        /// </summary>
        private void parse()
        {
            while (lexer.Lookahead != FTLLexer.Symbol.DONE)
            {
                if (lexer.Lookahead == FTLLexer.Symbol.ID)
                {
                    Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities.ErrorEntry error = expr();
                    if(error!=null){
                        context.Errors.Add(error);
                        lexer.MatchTillEndOfLine();
                    }
                }
                else if (lexer.Lookahead == FTLLexer.Symbol.NEWLINE) lexer.Match(FTLLexer.Symbol.NEWLINE);
                else
                {
                    context.Errors.Add(lexer.CreateSyntaxError());
                    lexer.MatchTillEndOfLine();
                }
            }

            // Writes unknown types and all collected errors to debug output only; the context
            // itself is left unchanged.
            foreach (KeyValuePair<string, List<Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities.UnknownFTLTypeEntry>> unknownType in context.UnknownTypes)
            {
                foreach (Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities.UnknownFTLTypeEntry entry in unknownType.Value)
                {
                    System.Diagnostics.Debug.WriteLine("Unknown Type: " + unknownType.Key + " - Line: " + entry.Line + " - startColumn: " + entry.startColumn);
                }
            }

            foreach (Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities.ErrorEntry error in context.Errors)
            {
                System.Diagnostics.Debug.WriteLine("Error: " + error.Message + " - Line: " + error.Line + " - startColumn: " + error.StartColumn);
            }
        }

        public FTLVariableParser(Stream s)
        {
            this.source = s;
            this.context = new FTLParserContext();
        }

        /// <summary>
        /// Replaces the types in the symbol tree rather than adding to them. Every element of the
        /// ArrayList must be an FTLType, or ToArray throws InvalidCastException. Call this before
        /// Parse, since parsing reads the same symbol tree.
        /// </summary>
        public void PresetTypes(ArrayList types)
        {
            this.context.SymbolTree.ClearTypes();
            this.context.SymbolTree.AddTypes((FTLType[])types.ToArray(typeof(FTLType)));
        }

        public void Parse()
        {
            // A null source throws ArgumentException instead of being recorded as an error entry.
            if (source != null)
            {
                try
                {
                    // Disposing the StreamReader also closes the source stream, so the stream is
                    // consumed by a single Parse call.
                    using (StreamReader reader = this.reader=new StreamReader(this.source, Encoding.Default))
                    {
                        this.lexer = new FTLLexer(this.reader);
                        this.parse();
                    }
                }
                catch (Exception e)
                {
                    // Any exception from reading or parsing stops here instead of reaching the
                    // caller, and Context keeps whatever was gathered before it.
                    System.Console.Write("The file could not be read: ");
                    System.Console.WriteLine(e.Message);
                    // The parse stopped early; an error entry keeps the partial context from
                    // passing as complete.
                    if (this.lexer != null)
                    {
                        this.context.Errors.Add(this.lexer.CreateErrorEntry(Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities.ErrorState.SyntaxError, e.Message));
                    }
                }
            }
            else
            {
                throw new ArgumentException("Souce is null");
            }
        }

        /// <summary>
        /// Parses one variable line at the lexer's position with the current scope and returns its
        /// error entry, where null means no error.
        /// </summary>
        private Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities.ErrorEntry expr()
        {
            Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities.ErrorEntry error = FTLParserContext.Variable(lexer, context, context.SymbolTree, this.scope,false);
            return error;
        }
    }
}
