/*
 * Parses a routine definition line into an FTLRoutine and lets its return and parameter types be
 * replaced by name afterwards. CreateFTLRoutine runs an FTLLexer over the definition text and
 * hands the parenthesised parameter list to signature, which calls signatureVarTypePair once per
 * parameter. Each type name is looked up first in the surrounding type block and then in the
 * context's symbol tree. When both lookups fail, an FTLTypeUnknown placeholder is used and the
 * entity that holds it is registered through EnlistUnkownType. The indexer can later swap a type
 * by name across the return type and all parameters.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser;
using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;

#pragma warning disable 1591
namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    /// <summary>
    /// Routine entity with an optional return type and an ordered parameter list. The return type
    /// is null when the definition has no colon part. The base receives null as the surrounding
    /// type.
    /// </summary>
    public class FTLRoutine : FTLEntity, IFTLRedefinable
    {
        /// <summary>
        /// Not readonly because the indexer setter can replace it.
        /// </summary>
        private FTLType returnType;
        /// <summary>
        /// The constructor stores the caller's list reference itself, not a copy.
        /// </summary>
        private readonly List<FTLRoutineParameter> parameterList;

        public FTLType ReturnType
        {
            get { return returnType; }
        }

        /// <summary>
        /// Returns the stored list, so a caller that changes it changes the routine's parameters.
        /// </summary>
        public List<FTLRoutineParameter> ParameterList
        {
            get { return parameterList; }
        }

        public FTLRoutine(string name, Scopes scope, FTLType returnType, int lineNumber,
                          List<FTLRoutineParameter> parameterList) : base(name, null, scope, lineNumber)
        {
            this.returnType = returnType;
            this.parameterList = parameterList;
        }

        /// <summary>
        /// Expects the shape: an identifier, the routine name, '(' parameters ')', optionally ':'
        /// type, then attributes. Returns null on success or when the line is skipped, otherwise
        /// the first lexer error. routine stays null for errors before the return-type part, but is
        /// already set when the return type token or the attributes fail. surroundingType is
        /// dereferenced directly, so it must be non-null.
        /// </summary>
        public static ErrorEntry CreateFTLRoutine(FTLParserContext context, FTLTypeBlock surroundingType, string definition,
                                                         Scopes scope, int lineNumber, int column, out FTLRoutine routine)
        {
            routine = null;
            using (var sr = new StringReader(definition))
            {
                var lexer = new FTLLexer(sr, lineNumber, column);
                // The error of this first match is not checked; the routine name is the token that
                // follows it.
                lexer.Match(FTLLexer.Symbol.ID);
                var name = lexer.Token;

                // A TIMES symbol in the name position makes the rest of the line skipped: null is
                // returned with no error and routine left null.
                if (lexer.Lookahead == FTLLexer.Symbol.TIMES)
                {
                    lexer.MatchTillEndOfLine();
                    return null;
                }

                var error = lexer.Match(FTLLexer.Symbol.ID);
                if (error != null)
                {
                    return error;
                }

                error = lexer.Match(FTLLexer.Symbol.LPARAN);
                if (error != null)
                {
                    return error;
                }

                List<FTLRoutineParameter> paramter;
                // signature leaves the closing parenthesis unconsumed so it is matched just below.
                error = signature(lexer, context, surroundingType, out paramter);
                if (error != null)
                {
                    return error;
                }

                error = lexer.Match(FTLLexer.Symbol.RPARAN);
                if (error != null)
                {
                    return error;
                }

                // The return type is resolved in this order: the enclosing type block, then the
                // context's symbol tree, then an unknown placeholder.
                if (lexer.Lookahead == FTLLexer.Symbol.COLON)
                {
                    lexer.Match(FTLLexer.Symbol.COLON);
                    // The column of the type token is taken before it is consumed, so
                    // EnlistUnkownType can point at it.
                    var lexemColEntry = lexer.TokenBeginColumn;
                    var retType = surroundingType.LookupType(lexer.Token);
                    if (retType == null)
                    {
                        retType = context.SymbolTree.LookupType(lexer.Token);
                        if (retType == null)
                        {
                            retType = new FTLTypeUnknown(lexer.Token, lexer.LineNo);
                            // The routine is built before enlisting because EnlistUnkownType
                            // receives the routine itself as the holder of the unknown type. The
                            // line recorded is the lexer's current line, not the lineNumber
                            // argument.
                            routine = new FTLRoutine(name, scope, retType, lexer.LineNo, paramter);
                            context.EnlistUnkownType(lexer.Token, routine, lexer.LineNo, lexemColEntry);
                        }
                        else
                        {
                            routine = new FTLRoutine(name, scope, retType, lexer.LineNo, paramter);
                        }
                    }
                    else
                    {
                        routine = new FTLRoutine(name, scope, retType, lexer.LineNo, paramter);
                    }
                    // Consumes the return type name; since routine is already assigned, an error
                    // here returns with routine set.
                    error = lexer.Match(FTLLexer.Symbol.ID);
                    if (error != null)
                    {
                        return error;
                    }
                }
                else
                {
                    // Without a colon the return type is null, which the indexer handles.
                    routine = new FTLRoutine(name, scope, null, lexer.LineNo, paramter);
                }

                // Attributes are parsed from the remaining tokens onto the routine that was just
                // built.
                error = CheckAttributes(lexer, routine);
                if (error != null)
                {
                    return error;
                }

                return null;
            }
        }

        /// <summary>
        /// The getter checks the return type first, then each parameter in order, and returns the
        /// first type whose name matches, or null. The setter replaces the return type and every
        /// parameter type with that name, so a name used in several places is replaced in all of
        /// them. It throws ArgumentException when nothing matches.
        /// </summary>
        public FTLType this[string typeName]
        {
            get
            {
                if (returnType != null)
                {
                    if (typeName == returnType.Name)
                    {
                        return returnType;
                    }
                }
                foreach (var param in parameterList)
                {
                    if (param.Type.Name == typeName)
                    {
                        return param.Type;
                    }
                }
                return null;
            }
            set
            {
                bool found = false;
                if (returnType != null)
                {
                    if (typeName == returnType.Name)
                    {
                        found = true;
                        returnType = value;
                    }
                }
                foreach (var param in parameterList)
                {
                    if (param.Type.Name == typeName)
                    {
                        found = true;
                        param.Type = value;
                    }
                }
                if(!found)
                {
                    throw new ArgumentException("The type " + typeName + "could not be found in routine " + Name + "!");
                }
            }
        }

        /// <summary>
        /// Parses zero or more parameters separated by semicolons and stops at ')' without
        /// consuming it. For example, "a : INT; OPTIONAL b : REAL)" yields two parameters, while "a
        /// : INT b" gives a syntax error at b. On error, the list keeps the parameters parsed
        /// before the failing one.
        /// </summary>
        public static ErrorEntry signature(FTLLexer lexer, FTLParserContext context, FTLTypeBlock surroundingType, out List<FTLRoutineParameter> parameters)
        {
            ErrorEntry error = null;
            parameters = new List<FTLRoutineParameter>();
            // An immediate ')' gives an empty list and no error.
            if (lexer.Lookahead == FTLLexer.Symbol.RPARAN)
            {
                return error;
            }

            FTLRoutineParameter param;
            error = signatureVarTypePair(lexer, context, surroundingType, out param);
            if (error != null)
            {
                return error;
            }

            parameters.Add(param);

            while (true)
            {
                if (lexer.Lookahead == FTLLexer.Symbol.SEMICOLON)
                {
                    lexer.Match(FTLLexer.Symbol.SEMICOLON);
                    error = signatureVarTypePair(lexer, context, surroundingType, out param);
                    if (error != null)
                    {
                        return error;
                    }
                    parameters.Add(param);
                    continue;
                }
                if (lexer.Lookahead == FTLLexer.Symbol.RPARAN)
                {
                    break;
                }
                // Any token other than ';' or ')' after a parameter ends parsing with a syntax
                // error.
                return lexer.CreateSyntaxError();
            }
            return error;
        }

        /// <summary>
        /// Parses one entry of the form "modifiers name : type". Modifier words are matched by
        /// exact, case-sensitive token text and may come in any order. Each may appear once, CONST
        /// and VAR_IN exclude each other, and OPTIONAL combines with either. For example, "OPTIONAL
        /// VAR_IN x : INT" gives VarIn with the optional flag set, while "CONST VAR_IN x" returns
        /// an error. param stays null unless parsing reaches the type token.
        /// </summary>
        public static ErrorEntry signatureVarTypePair(FTLLexer lexer, FTLParserContext context, FTLTypeBlock surroundingType,
                                                             out FTLRoutineParameter param)
        {
            param = null;

            bool constUsed = false;
            bool optionalUsed = false;
            bool varInUsed = false;
            FTLRoutineParameter.ParameterModifier paramMod = FTLRoutineParameter.ParameterModifier.None;
            // Each pass tests the three words one after another, so several modifiers can be
            // consumed in a single pass. The loop ends at the first other token, which becomes the
            // parameter name.
            while (lexer.Token.Equals("CONST") || lexer.Token.Equals("OPTIONAL") || lexer.Token.Equals("VAR_IN"))
            {
                if (lexer.Token.Equals("CONST"))
                {
                    lexer.Match(FTLLexer.Symbol.ID);
                    if (!constUsed)
                    {
                        constUsed = true;
                        paramMod = FTLRoutineParameter.ParameterModifier.Const;
                    }
                    else
                    {
                        return lexer.CreateErrorEntry(ErrorState.UnexpectedToken, "CONST used twice!");
                    }
                    if (varInUsed)
                    {
                        return lexer.CreateErrorEntry(ErrorState.UnexpectedToken, "CONST and VAR_IN used simultaneously!");
                    }
                }
                if(lexer.Token.Equals("OPTIONAL"))
                {
                    lexer.Match(FTLLexer.Symbol.ID);
                    if (!optionalUsed)
                    {
                        optionalUsed = true;
                    }
                    else
                    {
                        return lexer.CreateErrorEntry(ErrorState.UnexpectedToken, "OPTIONAL used twice!");
                    }
                }
                if(lexer.Token.Equals("VAR_IN"))
                {
                    lexer.Match(FTLLexer.Symbol.ID);
                    if (!varInUsed)
                    {
                        varInUsed = true;
                        paramMod = FTLRoutineParameter.ParameterModifier.VarIn;
                    }
                    else
                    {
                        return lexer.CreateErrorEntry(ErrorState.UnexpectedToken, "VAR_IN used twice!");
                    }
                    if (constUsed)
                    {
                        return lexer.CreateErrorEntry(ErrorState.UnexpectedToken, "CONST and VAR_IN used simultaneously!");
                    }
                }
            }

            var name = lexer.Token;
            var error = lexer.Match(FTLLexer.Symbol.ID);
            if (error != null)
            {
                return error;
            }

            error = lexer.Match(FTLLexer.Symbol.COLON);
            if (error != null)
            {
                return error;
            }

            var lexemColEntry = lexer.TokenBeginColumn;
            // Same lookup order as for the return type.
            var type = surroundingType.LookupType(lexer.Token);
            if (type == null)
            {
                type = context.SymbolTree.LookupType(lexer.Token);
                if (type == null)
                {
                    type = new FTLTypeUnknown(lexer.Token, lexer.LineNo);
                    // The parameter is built before enlisting because it is passed as the holder
                    // of the unknown type.
                    param = new FTLRoutineParameter(name, type, paramMod, optionalUsed, lexer.LineNo);
                    context.EnlistUnkownType(lexer.Token, param, lexer.LineNo, lexemColEntry);
                }
                else
                {
                    param = new FTLRoutineParameter(name, type, paramMod, optionalUsed, lexer.LineNo);
                }
            }
            else
            {
                param = new FTLRoutineParameter(name, type, paramMod, optionalUsed, lexer.LineNo);
            }
            // Consumes the type token; an error here is returned with param already set.
            error = lexer.Match(FTLLexer.Symbol.ID);
            return error;
        }
    }
}
#pragma warning restore 1591
