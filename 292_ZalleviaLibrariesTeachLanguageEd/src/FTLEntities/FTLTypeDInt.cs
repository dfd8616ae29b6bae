/*
 * Defines the built-in DINT type and a range-limited subtype built on it. FTLTypeDInt's public
 * constructor sets the DINT name, prefix and an initialisation value of 0, while its protected
 * constructor leaves these to subclasses. FTLTypeDIntSubType stores a minimum and a maximum, and
 * its factory reads a range definition with FTLLexer and builds the subtype only when both bounds
 * parse and are in order.
 */
using System;
using System.IO;

using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser;


namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    class FTLTypeDInt : FTLTypeBase
    {
        public override FTLInitialisationElement InitializationValue
        {
            get
            {
                
                return initalisationValue;
            }
        }

        public FTLTypeDInt()
            : base("DINT", FTLEntity.Scopes.System, 0)
        {
            this.prefix = "dintV";
            this.initalisationValue = new FTLInitialisationBasic("0",this);
        }

        protected FTLTypeDInt(string name, FTLEntity.Scopes scope, int lineNumber)
            : base(name, scope, lineNumber)
        {
        }
    }


    class FTLTypeDIntSubType : FTLTypeDInt
    {
        /// <summary>
        /// Fixed at construction; since the constructor throws when minimum exceeds maximum,
        /// minimum &lt;= maximum holds for every instance a caller receives.
        /// </summary>
        readonly int minimum;
        readonly int maximum;

        public int Minimum
        {
            get
            {
                return minimum;
            }
        }

        public int Maximum
        {
            get
            {
                return maximum;
            }
        }

        /// <summary>
        /// Throws ArgumentException when minimum exceeds maximum; the fields are assigned first,
        /// but no instance reaches the caller in that case.
        /// </summary>
        public FTLTypeDIntSubType(string name, FTLEntity.Scopes scope, int lineNumber, int minimum, int maximum, string prefix)
            : base(name, scope, lineNumber)
        {
            this.minimum = minimum;
            this.maximum = maximum;
            this.prefix = prefix;
            this.initalisationValue = new FTLInitialisationBasic("0",this);

            if (minimum > maximum)
                throw new ArgumentException();
        }

        /// <summary>
        /// Expects a name, a colon and a base type word whose text is not checked, then a
        /// parenthesised range of two integers separated by two dots, each with an optional sign.
        /// Example: Level : DINT (-10..20) gives minimum -10 and maximum 20. Returns null on
        /// success with subType set; errors before construction leave subType null.
        /// </summary>
        public static ErrorEntry CreateFTLTypeDIntSubType(FTLParserContext context, FTLTypeBlock surroundingType, string definition, FTLEntity.Scopes scope, int lineNumber, int column, out FTLTypeDIntSubType subType)
        {
            subType = null;
            using (StringReader stringReader = new StringReader(definition))
            {
                FTLLexer fTLLexer = new FTLLexer(stringReader, lineNumber, column);
                // The name is read as the current token before it is consumed.
                string token = fTLLexer.Token; //ID
                ErrorEntry parcelle;

                if ((parcelle = fTLLexer.Match(FTLLexer.Symbol.ID)) != null) //ID
                {
                    return parcelle;
                }
                if ((parcelle = fTLLexer.Match(FTLLexer.Symbol.COLON)) != null)
                {
                    return parcelle;
                }
                if ((parcelle = fTLLexer.Match(FTLLexer.Symbol.ID)) != null)
                {
                    return parcelle;
                }

                if ((parcelle = fTLLexer.Match(FTLLexer.Symbol.LPARAN)) != null)
                {
                    return parcelle;
                }

                string min = string.Empty;

                // A minus sign is kept as text and put in front of the digits, so the tokens - and
                // 10 parse as -10; a plus sign is consumed and dropped.
                if (fTLLexer.Lookahead == FTLLexer.Symbol.SUBST)
                {
                    min = fTLLexer.Token;
                    fTLLexer.Match(FTLLexer.Symbol.SUBST);
                }
                else
                    if(fTLLexer.Lookahead == FTLLexer.Symbol.ADD)
                        fTLLexer.Match(FTLLexer.Symbol.ADD);

                int minimum;
                if (fTLLexer.Lookahead == FTLLexer.Symbol.INT)
                {
                    // Int32.Parse failures, such as digits beyond the int range, are turned into a
                    // syntax error instead of an exception.
                    try
                    {
                        minimum = Int32.Parse(min + fTLLexer.Token);
                    }
                    catch (Exception)
                    {
                        return fTLLexer.CreateSyntaxError();
                    }
                    fTLLexer.Match(FTLLexer.Symbol.INT);

                }
                else
                    return fTLLexer.CreateSyntaxError();


                // The range separator is matched as two separate DOT tokens.
                if ((parcelle = fTLLexer.Match(FTLLexer.Symbol.DOT)) != null)
                {
                    return parcelle;
                }
                if ((parcelle = fTLLexer.Match(FTLLexer.Symbol.DOT)) != null) 
                {
                    return parcelle;
                }

                string max = string.Empty;

                if (fTLLexer.Lookahead == FTLLexer.Symbol.SUBST)
                {
                    max = fTLLexer.Token;
                    fTLLexer.Match(FTLLexer.Symbol.SUBST);
                }
                else
                    if (fTLLexer.Lookahead == FTLLexer.Symbol.ADD)
                        fTLLexer.Match(FTLLexer.Symbol.ADD);

                int maximum;
                if (fTLLexer.Lookahead == FTLLexer.Symbol.INT)
                {
                    try
                    {
                        maximum = Int32.Parse(max + fTLLexer.Token);
                    }
                    catch (Exception)
                    {
                        return fTLLexer.CreateSyntaxError();
                    }
                    fTLLexer.Match(FTLLexer.Symbol.INT);

                }
                else
                    return fTLLexer.CreateSyntaxError();



                if ((parcelle = fTLLexer.Match(FTLLexer.Symbol.RPARAN)) != null)
                {
                    return parcelle;
                }
                // Always created with System scope and an empty prefix, whatever scope was passed
                // in. Bounds where minimum is greater than maximum are reported as a syntax error
                // instead of reaching this constructor.
                if (minimum > maximum)
                    return fTLLexer.CreateSyntaxError();
                subType = new FTLTypeDIntSubType(token, FTLEntity.Scopes.System, fTLLexer.LineNo, minimum, maximum,"");

                // Attributes are checked after construction, so when this check fails subType is
                // already set as the error is returned.
                parcelle = FTLEntity.CheckAttributes(fTLLexer, subType);
                if (parcelle != null)
                    return parcelle;

                return null;
            }
        }
        
    }
}
