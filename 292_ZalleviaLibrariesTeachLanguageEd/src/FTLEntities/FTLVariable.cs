/*
 * Parses a variable definition into an FTLVariable and computes a checksum over its content.
 * CreateFTLVariable reads "name :" and an optional MAPTO, then lets ParseInstanceDetails handle
 * the type, initialisation and attributes. It stores the trailing line comment in the varcomment
 * attribute. A variable whose initialisation was postponed is registered with the context and
 * keeps its definition text and context.
 */
using System.Collections.Generic;
using System.IO;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser;
using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    public class FTLVariable : FTLInstance
    {
        public FTLVariable(string name, FTLTypeStructured surroundingType,
             Scopes scope, int lineNumber, FTLType type, bool isReference, FTLInitialisationElement initializationValue)
            : base(name, surroundingType, scope, lineNumber, type, isReference)
        {
            this.initializationValue = initializationValue;
        }

        /// <summary>
        /// When returnEvenUncompleteVar is true, a detail error still yields a variable built from
        /// whatever ParseInstanceDetails returned, and the error is returned alongside it.
        /// Otherwise variable stays null on that error.
        /// </summary>
        public static ErrorEntry CreateFTLVariable(FTLParserContext context, FTLTypeStructured surroundingType,
                                                          string definition, Scopes scope, int lineNumber, int column, out FTLVariable variable, bool returnEvenUncompleteVar)
        {
            using (var sr = new StringReader(definition))
            {
                variable = null;
                var lexer = new FTLLexer(sr, lineNumber, column);
                var name = lexer.Token;
                ErrorEntry error = lexer.Match(FTLLexer.Symbol.ID);
                if (error != null)
                {
                    return error;
                }

                error = lexer.Match(FTLLexer.Symbol.COLON);
                if (error != null)
                {
                    return error;
                }
                // MAPTO is passed on as the reference flag and also changes how
                // ParseInstanceDetails is called.
                var isMapTo = false;
                if (lexer.Token.Equals("MAPTO"))
                {
                    lexer.Match(FTLLexer.Symbol.ID);
                    isMapTo = true;
                }
                // Line comments are switched on so the trailing comment can be read at the end;
                // the saved setting is put back just before the successful return.
                var savedRetrieveLineComments = lexer.RetrieveLineComments;

                lexer.RetrieveLineComments = true;
                FTLInitialisationElement initializationValue;
                FTLType type;
                Dictionary<string, string> atts;
                bool parsingPostponed;
                error = ParseInstanceDetails(lexer, context, surroundingType, isMapTo, out initializationValue, out type, out atts,out parsingPostponed);
                if (error != null && !returnEvenUncompleteVar)
                {
                    return error;
                }

                // The line recorded is the lexer's current line, not the lineNumber argument.
                variable = new FTLVariable(name, surroundingType, scope, lexer.LineNo, type, isMapTo, initializationValue);

                if (error != null)
                {
                    return error;
                }

                if(parsingPostponed)
                {
                    // Postponed variables are registered and carry their own definition text and
                    // parser context on the instance.
                    context.EnlistInstanceWithUnparsedInitialisation(variable);
                    variable.refinishingString = definition;
                    variable.refinishingContext = context;
                }

                // Attributes from ParseInstanceDetails are added before CheckAttributes reads any
                // further ones.
                foreach (var keyValuePair in atts)
                {
                    variable.AddAttribute(keyValuePair.Key, keyValuePair.Value);
                }

                error = CheckAttributes(lexer, variable);
                if (error != null)
                {
                    return error;
                }

                // The first two characters of the returned comment are dropped and the rest is
                // trimmed, so an n-character comment yields at most n−2 characters. A null or
                // empty value is stored unchanged.
                var lineComment = lexer.MatchTillEndOfLineRetrievingCommentIfEnabled();
                if (!string.IsNullOrEmpty(lineComment))
                {
                    lineComment = lineComment.Substring(2, lineComment.Length - 2).Trim();
                }
                // An explicit varcomment attribute takes precedence over the line comment.
                if(!variable.ContainsAttribute("varcomment"))
                {
                    variable.AddAttribute("varcomment", lineComment);
                }

                lexer.RetrieveLineComments = savedRetrieveLineComments;

                return null;
            }
        }

        /// <summary>
        /// Hashes the concatenated name, reference flag, comment and initialisation text, then adds
        /// the type's checksum. String concatenation turns nulls into empty text, and the sum wraps
        /// on overflow in the default unchecked context. type must be set.
        /// </summary>
        public override int GetChecksum()
        {
            var s = Name + IsReference + GetAttributeValue("varcomment") + initializationValue;
            return s.GetHashCode() + type.GetChecksum();
        }

    }
}
