/*
 * Numbers the 69 grammar symbols from 0 to 68 with explicit values. Values 0 to 48 are terminals:
 * three special entries, then operator and bracket tokens, then literal tokens together with ID,
 * PARENT and THIS in alphabetical order. Values 49 to 68 are the nonterminals, also in
 * alphabetical order.
 */
namespace Zallevia.EditorSDK.Data
{
    /// <summary>
    /// Represents symbol constants from the expression grammar.
    /// </summary>
    internal enum SymbolConstants : int
    {
        /// <summary>
        /// SYMBOL_EOF, SYMBOL_ERROR and SYMBOL_WHITESPACE take 0, 1 and 2, ahead of every operator
        /// token.
        /// </summary>
        SYMBOL_EOF = 0,
        SYMBOL_ERROR = 1,
        SYMBOL_WHITESPACE = 2,
        SYMBOL_MINUS = 3,
        SYMBOL_EXCLAM = 4,
        SYMBOL_EXCLAMEQ = 5,
        SYMBOL_PERCENT = 6,
        SYMBOL_AMP = 7,
        SYMBOL_LPARAN = 8,
        SYMBOL_RPARAN = 9,
        SYMBOL_TIMES = 10,
        SYMBOL_COMMA = 11,
        SYMBOL_DOT = 12,
        SYMBOL_DIV = 13,
        SYMBOL_LBRACKET = 14,
        SYMBOL_RBRACKET = 15,
        SYMBOL_CARET = 16,
        SYMBOL_LBRACE = 17,
        SYMBOL_PIPE = 18,
        SYMBOL_RBRACE = 19,
        SYMBOL_TILDE = 20,
        SYMBOL_PLUS = 21,
        SYMBOL_LT = 22,
        SYMBOL_LTLT = 23,
        SYMBOL_LTEQ = 24,
        SYMBOL_EQEQ = 25,
        SYMBOL_GT = 26,
        SYMBOL_GTEQ = 27,
        SYMBOL_GTGT = 28,
        /// <summary>
        /// From here to 48, the literal terminals line up by name with the RULE_CONST_ productions,
        /// e.g. SYMBOL_HEXCONST (36) with RULE_CONST_HEXCONST (57).
        /// </summary>
        SYMBOL_BINARYCONST = 29,
        SYMBOL_BINARYLONGCONST = 30,
        SYMBOL_BINARYUNSIGNEDCONST = 31,
        SYMBOL_BOOLCONST = 32,
        SYMBOL_DECIMALCONST = 33,
        SYMBOL_DOUBLECONST = 34,
        SYMBOL_FLOATCONST = 35,
        SYMBOL_HEXCONST = 36,
        SYMBOL_HEXLONGCONST = 37,
        SYMBOL_HEXUNSIGNEDCONST = 38,
        SYMBOL_ID = 39,
        SYMBOL_INTCONST = 40,
        SYMBOL_LONGCONST = 41,
        SYMBOL_OCTALCONST = 42,
        SYMBOL_OCTALLONGCONST = 43,
        SYMBOL_OCTALUNSIGNEDCONST = 44,
        SYMBOL_PARENT = 45,
        SYMBOL_STRINGCONST = 46,
        SYMBOL_THIS = 47,
        SYMBOL_UNSIGNEDCONST = 48,
        /// <summary>
        /// From SYMBOL_ADDEXP (49) on, every name is one that RuleConstants expands, so a value of
        /// 49 or more marks a nonterminal.
        /// </summary>
        SYMBOL_ADDEXP = 49,
        SYMBOL_ANDEXP = 50,
        SYMBOL_COMPEXP = 51,
        SYMBOL_CONST = 52,
        SYMBOL_DEREFERENCE = 53,
        SYMBOL_EQUALITYEXP = 54,
        SYMBOL_EXPRESSION = 55,
        SYMBOL_FUNCTION = 56,
        SYMBOL_INDEXED = 57,
        SYMBOL_MULTEXP = 58,
        SYMBOL_OREXP = 59,
        SYMBOL_PARAMETERLIST = 60,
        SYMBOL_REFERENCE = 61,
        SYMBOL_SHIFTEXP = 62,
        SYMBOL_SIMPLEREF = 63,
        SYMBOL_UNARYEXP = 64,
        SYMBOL_VALUE = 65,
        SYMBOL_VARIABLE = 66,
        SYMBOL_VARREFERENCE = 67,
        SYMBOL_XOREXP = 68
    }
}
