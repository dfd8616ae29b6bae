/*
 * Numbers the 66 productions of the expression grammar from 0 to 65 with explicit values, so
 * reordering members keeps each number, while changing a value changes which production it names.
 * Members run from the outermost expression rule down through the operator levels to values,
 * references, literal constants and parameter lists, grouped by the nonterminal they expand.
 */
namespace Zallevia.EditorSDK.Data
{
    /// <summary>
    /// Represents rule constants from the expression grammar.
    /// </summary>
    internal enum RuleConstants : int
    {
            RULE_EXPRESSION = 0,
            /// <summary>
            /// Within a group, names with an operator suffix come before the bare name of the same
            /// nonterminal, e.g. RULE_OREXP_PIPE (1) comes before RULE_OREXP (2).
            /// </summary>
            RULE_OREXP_PIPE = 1,
            RULE_OREXP = 2,
            RULE_XOREXP_CARET = 3,
            RULE_XOREXP = 4,
            RULE_ANDEXP_AMP = 5,
            RULE_ANDEXP = 6,
            RULE_EQUALITYEXP_EXCLAMEQ = 7,
            RULE_EQUALITYEXP_EQEQ = 8,
            RULE_EQUALITYEXP = 9,
            RULE_COMPEXP_GTEQ = 10,
            RULE_COMPEXP_LTEQ = 11,
            RULE_COMPEXP_GT = 12,
            RULE_COMPEXP_LT = 13,
            RULE_COMPEXP = 14,
            RULE_SHIFTEXP_GTGT = 15,
            RULE_SHIFTEXP_LTLT = 16,
            RULE_SHIFTEXP = 17,
            RULE_ADDEXP_MINUS = 18,
            RULE_ADDEXP_PLUS = 19,
            RULE_ADDEXP = 20,
            RULE_MULTEXP_PERCENT = 21,
            RULE_MULTEXP_DIV = 22,
            RULE_MULTEXP_TIMES = 23,
            RULE_MULTEXP = 24,
            RULE_UNARYEXP_TILDE = 25,
            RULE_UNARYEXP_EXCLAM = 26,
            RULE_UNARYEXP_MINUS = 27,
            RULE_UNARYEXP = 28,
            RULE_VALUE = 29,
            /// <summary>
            /// A trailing digit, as in RULE_VALUE2, separates further productions of one
            /// nonterminal that would otherwise share a name.
            /// </summary>
            RULE_VALUE2 = 30,
            RULE_VARIABLE_LBRACE_RBRACE = 31,
            RULE_REFERENCE = 32,
            RULE_REFERENCE2 = 33,
            RULE_REFERENCE_LPARAN_RPARAN = 34,
            RULE_REFERENCE3 = 35,
            RULE_SIMPLEREF_ID = 36,
            RULE_SIMPLEREF_PARENT = 37,
            RULE_SIMPLEREF_THIS = 38,
            RULE_DEREFERENCE_DOT = 39,
            RULE_DEREFERENCE_DOT2 = 40,
            RULE_INDEXED_LBRACKET_RBRACKET = 41,
            RULE_INDEXED_LBRACKET_RBRACKET2 = 42,
            RULE_VARREFERENCE = 43,
            RULE_VARREFERENCE2 = 44,
            RULE_VARREFERENCE3 = 45,
            RULE_FUNCTION_ID_LPARAN_RPARAN = 46,
            /// <summary>
            /// Each literal kind has its own production, 47 through 63, and these 17 names match
            /// the 17 literal terminals of SymbolConstants one to one.
            /// </summary>
            RULE_CONST_BOOLCONST = 47,
            RULE_CONST_INTCONST = 48,
            RULE_CONST_UNSIGNEDCONST = 49,
            RULE_CONST_LONGCONST = 50,
            RULE_CONST_FLOATCONST = 51,
            RULE_CONST_DOUBLECONST = 52,
            RULE_CONST_DECIMALCONST = 53,
            RULE_CONST_OCTALCONST = 54,
            RULE_CONST_OCTALLONGCONST = 55,
            RULE_CONST_OCTALUNSIGNEDCONST = 56,
            RULE_CONST_HEXCONST = 57,
            RULE_CONST_HEXLONGCONST = 58,
            RULE_CONST_HEXUNSIGNEDCONST = 59,
            RULE_CONST_BINARYCONST = 60,
            RULE_CONST_BINARYLONGCONST = 61,
            RULE_CONST_BINARYUNSIGNEDCONST = 62,
            RULE_CONST_STRINGCONST = 63,
            RULE_PARAMETERLIST_COMMA = 64,
            /// <summary>
            /// RULE_PARAMETERLIST holds the highest value, so the values form an unbroken range of
            /// 0 to 65.
            /// </summary>
            RULE_PARAMETERLIST = 65
    }
}
