/*
 * Parses and represents an array type: its dimensions, its element type, and whether elements are
 * references via MAPTO. CreateFTLTypeArray lexes either a named "name : ..." definition or an
 * unnamed inline one, and hands the dimension list to FTLParserContext.ParseArray. It resolves the
 * element type through the surrounding block, the symbol tree or an unknown placeholder, and
 * builds a name from the parsed pieces for unnamed arrays. After construction it reads the
 * attributes and moves a prefix attribute into the Prefix property.
 */
using System.Collections.Generic;
using System.IO;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser;
using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    public class FTLTypeArray : FTLTypeFields
    {
        /// <summary>
        /// One dimension as filled by ParseArray; only DimText is read here, to build the names of
        /// unnamed arrays.
        /// </summary>
        public struct FTLArrayDimension
        {
            public int NumFields;
            public int BaseVal;
            public string DimText;
        }

        private readonly List<FTLArrayDimension> dimensions;
        private readonly bool holdsReferences;
        private FTLType arrayType;
        private readonly bool isUnnamed;

        public List<FTLArrayDimension> Dimensions
        {
            get
            {
                return dimensions;
            }
        }

        public override FTLInitialisationElement InitializationValue
        {
            get
            {
                // A new initialisation element is built on each read from the current dimension
                // list.
                return new FTLInitialisationArrayFields(dimensions, this);
            }
        }

        public FTLType ArrayType
        {
            get
            {
                return arrayType;
            }
        }

        public bool HoldsReferences
        {
            get
            {
                return holdsReferences;
            }
        }

        public bool IsUnnamed
        {
            get
            {
                return isUnnamed;
            }
        }

        public FTLTypeArray(string name, Scopes scope, int lineNumber, FTLType arrayType,
                                   List<FTLArrayDimension> dimensions, bool holdsReferences, bool unnamed) : base(name, null, scope, lineNumber)
        {
            this.arrayType = arrayType;
            this.dimensions = dimensions;
            this.holdsReferences = holdsReferences;
            isUnnamed = unnamed;
        }

        /// <summary>
        /// Returns null on success, else the first error. array stays null for errors up to the
        /// element type token, and is already set when attributes fail. surroundingType may be
        /// null, in which case only the symbol tree is searched.
        /// </summary>
        public static ErrorEntry CreateFTLTypeArray(FTLParserContext context, FTLTypeBlock surroundingType, string definition,
                                                           Scopes scope, int lineNumber, int column, bool unnamed,
                                                           out FTLTypeArray array)
        {
            using (var sr = new StringReader(definition))
            {
                array = null;
                var lexer = new FTLLexer(sr, lineNumber, column);
                string name = null;

                bool holdsReferences = false;
                // Named definitions start with "name :"; unnamed ones start directly at the
                // identifier matched next.
                if (!unnamed)
                {
                    name = lexer.Token;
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
                }
                // Consumes the identifier that comes before the dimension list.
                ErrorEntry errorEntry = lexer.Match(FTLLexer.Symbol.ID);
                if (errorEntry != null)
                {
                    return errorEntry;
                }
                List<FTLArrayDimension> dimensions;
                errorEntry = FTLParserContext.ParseArray(lexer, out dimensions);
                if (errorEntry != null)
                {
                    return errorEntry;
                }
                // MAPTO, matched by exact text, marks the elements as references.
                if (lexer.Token.Equals("MAPTO"))
                {
                    lexer.Match(FTLLexer.Symbol.ID);
                    holdsReferences = true;
                }
                // The column of the element type token is kept so the unknown-type entry can point
                // at it.
                var lexemColEntry = lexer.TokenBeginColumn;
                FTLType arType;
                if (surroundingType != null)
                {
                    arType = surroundingType.LookupType(lexer.Token);
                    if (arType == null)
                    {
                        arType = context.SymbolTree.LookupType(lexer.Token);
                    }
                }
                else
                {
                    arType = context.SymbolTree.LookupType(lexer.Token);
                }

                // When no lookup finds the type, a placeholder named after the token is used; the
                // array is enlisted for it once constructed.
                if (arType == null)
                {
                    arType = new FTLTypeUnknown(lexer.Token, lexer.LineNo);
                }
                errorEntry = lexer.Match(FTLLexer.Symbol.ID);
                if (errorEntry != null)
                {
                    return errorEntry;
                }

                // Unnamed arrays are named from their parts. For example, DimText values d1 and
                // d2, MAPTO and element type INT give "ARRAY [d1, d2] OF MAPTO INT". The Substring
                // call drops the final ", ".
                if (unnamed)
                {
                    name = "ARRAY [";
                    foreach (FTLArrayDimension arrayDimension in dimensions)
                    {
                        name = name + arrayDimension.DimText + ", ";
                    }
                    name = name.Substring(0, name.Length - 2) + "] OF ";
                    if (holdsReferences)
                    {
                        name += "MAPTO ";
                    }

                    name += arType.Name;
                }
                array = new FTLTypeArray(name, scope, lexer.LineNo, arType, dimensions, holdsReferences, unnamed);
                // Enlisted with the array as holder and the element type token's line and column.
                if (arType is FTLTypeUnknown)
                {
                    context.EnlistUnkownType(arType.Name, array, lexer.LineNo, lexemColEntry);
                }


                errorEntry = CheckAttributes(lexer, array);
                if (errorEntry != null)
                {
                    return errorEntry;
                }

                // The prefix attribute is moved into the Prefix property and removed, so it is not
                // kept as an ordinary attribute; its value is cast to string.
                if (array.ContainsAttribute("prefix"))
                {
                    array.Prefix = (string)array.GetAttributeValue("prefix");
                    array.RemoveAttribute("prefix");
                }

                return null;
            }
        }

        /// <summary>
        /// The getter returns the element type when the name matches, else null. The setter
        /// replaces the element type whatever the name is.
        /// </summary>
        public override FTLType this[string typeName]
        {
            get
            {
                if (typeName.Equals(arrayType.Name))
                {
                    return arrayType;
                }
                return null;
            }
            set
            {
                arrayType = value;
            }
        }
    }
}
