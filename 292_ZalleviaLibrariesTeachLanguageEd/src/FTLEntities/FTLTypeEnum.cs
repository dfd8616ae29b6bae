/*
 * Models an enumeration type whose entries are DINT constants. CreateFTLTypeEnum reads a name, a
 * colon and a parenthesised list, hands the list to Enumeration, then checks attributes and moves
 * a prefix attribute into the Prefix property. Enumeration adds one FTLConstant per entry while
 * reading, so entry order follows the source. The enum type itself has no initialisation value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    class FTLTypeEnum : FTLTypeFields
    {
        /// <summary>
        /// Elements hands out this list itself, so callers can change entries without the duplicate
        /// check in AddEnumEntry.
        /// </summary>
        List<FTLInstance> elements;


        public List<FTLInstance> Elements
        {
            get
            {
                return elements;
            }
        }
        public override FTLInitialisationElement InitializationValue
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Passes null as the surrounding type to the base class; the surrounding block given to
        /// the factory only reaches the entry constants.
        /// </summary>
        public FTLTypeEnum(string name, FTLEntity.Scopes scope, int lineNumber, List<FTLInstance> elements) :
            base(name, null, scope, lineNumber)
        {
            this.elements = elements;
        }

        /// <summary>
        /// enumType stays null on any error and is assigned only after every step, prefix handling
        /// included, has succeeded.
        /// </summary>
        public static ErrorEntry CreateFTLTypeEnum(FTLParserContext context, FTLTypeBlock surroundingType, string definition, FTLEntity.Scopes scope, int lineNumber, int column, out FTLTypeEnum enumType)
        {
            using (StringReader stringReader = new StringReader(definition))
            {
                enumType = null;
                FTLLexer lexer = new FTLLexer(stringReader, lineNumber, column);
                string typeName = lexer.Token; //ID
                ErrorEntry error;
                if ((error = lexer.Match(FTLLexer.Symbol.ID)) != null) //ID
                {
                    return error;
                }
                if ((error = lexer.Match(FTLLexer.Symbol.COLON)) != null)
                {
                    return error;
                }
                // A missing opening parenthesis is reported here.
                if ((error = lexer.Match(FTLLexer.Symbol.LPARAN)) != null)
                {
                    return error;
                }
                FTLTypeEnum newEnumType = new FTLTypeEnum(typeName, scope, lexer.LineNo, new List<FTLInstance>());
                if ((error = Enumeration(lexer, surroundingType, newEnumType)) != null)
                {
                    return error;
                }
                if ((error = lexer.Match(FTLLexer.Symbol.RPARAN)) != null)
                {
                    return error;
                }
                error = FTLEntity.CheckAttributes(lexer, newEnumType);
                if (error != null)
                {
                    return error;
                }
                if (newEnumType.ContainsAttribute("prefix"))
                {
                    newEnumType.Prefix = (string)newEnumType.GetAttributeValue("prefix");
                    newEnumType.RemoveAttribute("prefix");
                }
                enumType = newEnumType;
            }
            return null;
        }

        /// <summary>
        /// Throws ArgumentException when the list already contains the entry.
        /// </summary>
        public void AddEnumEntry(FTLInstance entry)
        {
            if (!elements.Contains(entry))
            {
                elements.Add(entry);
            }
            else
            {
                throw new ArgumentException("The enum entry " + entry + " already exists in enum type " + Name);
            }
        }

        public void AddEnumEntries(FTLInstance[] entries)
        {
            for (int i = 0; i < entries.Length; i++)
            {
                FTLInstance entry = entries[i];
                AddEnumEntry(entry);
            }

        }

        /// <summary>
        /// Reads comma-separated entries, each an ID optionally followed by := and an integer, and
        /// stops without consuming the closing parenthesis, which the caller matches. Explicit
        /// values on later entries are accepted only when the first entry has one: (A := 1, B, C :=
        /// 5) passes, while (A, B := 2) fails with UnexpectedToken. Any other token after an entry
        /// is a syntax error.
        /// </summary>
        public static ErrorEntry Enumeration(FTLLexer lexer, FTLTypeStructured surroundingType, FTLTypeEnum e)
        {
            string entryName = lexer.Token; //ID
            int nextValue = 0;
            bool bFirstElement = false;
            ErrorEntry error;
            if ((error = lexer.Match(FTLLexer.Symbol.ID)) != null) //ID
            {
                return error;
            }
            if (lexer.Lookahead == FTLLexer.Symbol.COLON)
            {
                lexer.RetrieveSpaces = true;
                lexer.Match(FTLLexer.Symbol.COLON);
                lexer.RetrieveSpaces = false;
                if ((error = lexer.Match(FTLLexer.Symbol.EQUAL)) != null)
                {
                    return error;
                }
                bFirstElement = true;
                long value;
                if ((error = lexer.MatchIntValue(out value)) != null)
                {
                    return error;
                }
                nextValue = (int)value;
            }
            // Every entry becomes an FTLConstant with its own new FTLTypeDInt instance and System
            // scope, whatever scope the enum has.
            e.AddEnumEntry(new FTLConstant(entryName, surroundingType, FTLEntity.Scopes.System, lexer.LineNo, new FTLTypeDInt(), false, null));

            // The loop exits only through a return: null at the closing parenthesis, or an error.
            while (true)
            {
                if (lexer.Lookahead == FTLLexer.Symbol.COMMA)
                {
                    lexer.Match(FTLLexer.Symbol.COMMA);
                    entryName = lexer.Token;
                    if ((error = lexer.Match(FTLLexer.Symbol.ID)) != null)
                    {
                        return error;
                    }
                    if (lexer.Lookahead == FTLLexer.Symbol.COLON)
                    {
                        if (!bFirstElement)
                            return lexer.CreateErrorEntry(ErrorState.UnexpectedToken, "Enum value initialisation must begin with the first element!");

                        lexer.RetrieveSpaces = true;
                        lexer.Match(FTLLexer.Symbol.COLON);
                        lexer.RetrieveSpaces = false;
                        if ((error = lexer.Match(FTLLexer.Symbol.EQUAL)) != null)
                        {
                            return error;
                        }
                        long value;
                        if ((error = lexer.MatchIntValue(out value)) != null)
                        {
                            return error;
                        }
                        nextValue = (int)value;
                    }
                    e.AddEnumEntry(new FTLConstant(entryName, surroundingType, FTLEntity.Scopes.System, lexer.LineNo, new FTLTypeDInt(), false, null));
                }
                else
                {
                    if (lexer.Lookahead == FTLLexer.Symbol.RPARAN)
                    {
                        return null;
                    }
                    return lexer.CreateSyntaxError();
                }
            }
        }

    }
}
