/*
 * Turns a character stream into tokens for a small language with identifiers, decimal and real
 * numbers, base-2 and base-16 numbers written as 2#... and 16#..., single-character operators and
 * line comments started by // or ##. lexan reads characters through getChar, which takes
 * pushed-back characters from a stack before reading the TextReader; ungetChar gives back whatever
 * a token read too far and keeps column in step. Each lexan result becomes the one-symbol
 * lookahead, with its text in token and its span in tokenBeginColumn and tokenEndColumn. Match and
 * the MatchTill and ReadTill helpers advance that lookahead for the parser. The Retrieve flags
 * decide whether whitespace, newlines and comments come out as tokens or are skipped, and several
 * helpers switch them on while scanning and set them back afterwards.
 */
namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Text.RegularExpressions;
    using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;

    public class FTLLexer
    {
        /// <summary>
        /// Holds the characters of the token being built, ended by an EOS; lexan throws once a
        /// token reaches BSIZE characters, so the closing EOS always fits.
        /// </summary>
        private char[] lexbuf = new char[BSIZE];
        /// <summary>
        /// One-element buffer for TextReader.Read, reused by every getChar call.
        /// </summary>
        private char[] nextChar = new char[1];
        /// <summary>
        /// Ends a token inside lexbuf and also stands for end of input: getChar returns it when the
        /// reader is exhausted, and popping it off the pushback stack sets eof again.
        /// </summary>
        private const char EOS = '\0';
        private const int BSIZE = 4096;
        /// <summary>
        /// Columns a tab moves; getChar, ungetChar and lexan all use it, so with 1 a tab counts as
        /// one column.
        /// </summary>
        private const int TABWIDTH = 1;
        private int lineNo = 1;
        /// <summary>
        /// Column of the next character to be read, starting at 1 and reset to 1 after each '\n'.
        /// </summary>
        private int column = 1;
        /// <summary>
        /// The first two digits of the current number, which determineNumBase checks for a 2 or 16
        /// base prefix; lexan clears both at each call.
        /// </summary>
        private char secondDigit;
        private char firstDigit;
        /// <summary>
        /// Set when the reader has nothing left or an EOS is popped back; lexan returns DONE on the
        /// next pass that sees it.
        /// </summary>
        private bool eof;
        /// <summary>
        /// A '.' was accepted in the current number, which makes lexan return REAL.
        /// </summary>
        private bool numericDot;
        /// <summary>
        /// True while the '.' is still the last accepted character, so lexan can give it back if no
        /// digit followed.
        /// </summary>
        private bool followDot;
        /// <summary>
        /// An e or E was accepted; blocks a second exponent and any later dot.
        /// </summary>
        private bool exponentE;
        /// <summary>
        /// True while the e is still the last accepted character.
        /// </summary>
        private bool followExponentE;
        private bool exponentSign;
        /// <summary>
        /// True while the sign after e is still the last accepted character.
        /// </summary>
        private bool followExponentSign;
        /// <summary>
        /// A '#' was accepted after a base prefix; digits after it are checked against numBase.
        /// </summary>
        private bool mesh;
        /// <summary>
        /// 2 when the number starts with the digit 2, 16 when it starts with 1 and 6, otherwise 0.
        /// </summary>
        private int numBase;
        /// <summary>
        /// Digits counted before any '#', so '#' is only accepted right after exactly "2" or "16".
        /// </summary>
        private int baseLenght;
        /// <summary>
        /// LINE from a // or ## marker up to the next '\n'; while LINE, characters are either
        /// collected as a comment token or dropped.
        /// </summary>
        private CommentState cState;

        // this is simulating pushback by giving back lexemes when requested. Otherwise
        // behaviour would be quite difficult. There can at most be 7 symbols
        // pushed back, if you consider a float literal which is composed like
        // 12e-1  2e-1  3.34e-2, so 1 '.' + 2 '2' + 1 'e' + 1 '-' +1 '2' + 1 EOS (end of lexem/beginning of en line)
        // is the maximum of push backs possible.
        private readonly Stack backstack;
        /// <summary>
        /// Only read when backstack is empty.
        /// </summary>
        private readonly TextReader reader;
        /// <summary>
        /// Start column of the current lookahead; lexan sets it once per call and moves it forward
        /// itself over skipped whitespace.
        /// </summary>
        private int tokenBeginColumn;
        /// <summary>
        /// Column just after the token's last character, e.g. an ID "abc" that begins at column 5
        /// ends at 8.
        /// </summary>
        private int tokenEndColumn;

        /// <summary>
        /// Codes lexan returns; ANY is only a wildcard for Match and is never returned, and UNKNOWN
        /// covers every single character with no case of its own.
        /// </summary>
        public enum Symbol
        {
            UNKNOWN = 0,
            ANY = 1,

            ID = 2,
            INT = 3,
            REAL = 4,
            BIN = 5,
            HEXA = 6,

            DIV = 7,
            MOD = 8,
            ADD = 9,
            SUBST = 10,
            TIMES = 11,
            EQUAL = 12,

            NEWLINE = 13,
            LPARAN = 14,
            RPARAN = 15,
            LBRACE = 16,
            RBRACE = 17,
            LBRACK = 18,
            RBRACK = 19,
            COLON = 20,
            SEMICOLON = 21,
            DOT = 22,
            COMMA = 23,
            QUOTE = 24,
            ORSEP = 25,
            MESH = 26,
            WHITE = 27,
            LINECOMMENT = 28,
            DONE = 29,
        }

        /// <summary>
        /// All start false, so the constructor's first token is lexed with everything skipped;
        /// lexan reads them on each call, so a change affects the next token lexed, never the
        /// current lookahead.
        /// </summary>
        private bool retrieveSpaces;
        private bool retrieveNewLines;
        private bool retrieveLineComments;

        /// <summary>
        /// The symbol already read but not yet matched; the constructors fill it, so it is valid
        /// before the first Match.
        /// </summary>
        private Symbol lookahead;
        /// <summary>
        /// Text of the lookahead; empty for DONE.
        /// </summary>
        private string token;

        private enum CommentState
        {
            // this is not a comment
            OFF,

            // this is a line comment
            LINE
        }

        public Symbol Lookahead
        {
            get
            {
                return this.lookahead;
            }
        }

        public bool RetrieveSpaces
        {
            get
            {
                return this.retrieveSpaces;
            }

            set
            {
                this.retrieveSpaces = value;
            }
        }

        public bool RetrieveNewLines
        {
            get
            {
                return this.retrieveNewLines;
            }

            set
            {
                this.retrieveNewLines = value;
            }
        }

        public bool RetrieveLineComments
        {
            get
            {
                return this.retrieveLineComments;
            }

            set
            {
                this.retrieveLineComments = value;
            }
        }

        public string Token
        {
            get
            {
                return this.token;
            }
        }

        /// <summary>
        /// The line where reading has stopped, so after a NEWLINE token it already names the
        /// following line.
        /// </summary>
        public int LineNo
        {
            get
            {
                return this.lineNo;
            }
        }

        public int TokenBeginColumn
        {
            get
            {
                return this.tokenBeginColumn;
            }
        }

        /// <summary>
        /// Loops over characters that yield no token, such as skipped whitespace, carriage returns,
        /// comment markers and dropped comment text, and returns the first symbol that does,
        /// setting token and tokenEndColumn.
        /// </summary>
        protected Symbol lexan()
        {
            // Recorded once here; every branch that skips a character has to move it on by itself.
            this.tokenBeginColumn = this.column;

            // Clears base-detection state so a prefix seen in an earlier number does not carry
            // over.
            this.secondDigit = EOS;
            this.firstDigit = EOS;
            this.numBase = 0;
            this.baseLenght = 0;

            while (true)
            {
                // Reset on each pass so DONE and skipped characters leave no stale text.
                this.token = string.Empty;

                char t = this.getChar();

                if (this.eof)
                {
                    return Symbol.DONE;
                }

                // handling comments ...
                if (this.cState != CommentState.OFF && t != '\n')
                {
                    // Inside a comment, the rest of the line becomes one token when comments are
                    // retrieved; otherwise this character matches no branch and is dropped, as is
                    // every later one up to the '\n'.
                    if (this.cState == CommentState.LINE && this.retrieveLineComments)
                    {
                        int i = 0;
                        // Stops at '\n' or end of input; the '\n' is given back so the newline
                        // branch counts the line and ends the comment state on a later call.
                        while (t != '\n' && !this.eof)
                        {
                            this.lexbuf[i++] = t;
                            t = this.getChar();
                            if (i >= BSIZE)
                            {
                                throw new Exception("Lexer Error");
                            }
                        }

                        this.lexbuf[i] = EOS;
                        if (!this.eof)
                        {
                            this.ungetChar(t);
                        }

                        // we've parsed the comment string, now send it
                        this.token = @"//" + GetToken(this.lexbuf);

                        // ... return the comment ...
                        this.tokenEndColumn = this.TokenBeginColumn - 2 + this.Token.Length;
                        // Both // and ## comments come back with a // prefix; cState stays LINE
                        // until the pushed-back '\n' is read.
                        return Symbol.LINECOMMENT;
                    }
                }
                else if (t == '\r')
                {
                    // Carriage returns are ignored and getChar does not count them as a column, so
                    // "\r\n" lines behave like "\n" lines.
                    continue;
                }

                    // if we don't retrieve spaces we skip them
                else if (t == ' ' || t == '\t' || t == '\r')
                {
                    // Each space or tab becomes its own WHITE token of width one.
                    if (this.RetrieveSpaces)
                    {
                        this.token = t.ToString();

                        if (t == '\t')
                        {
                            this.tokenEndColumn = this.TokenBeginColumn + TABWIDTH;
                        }
                        else
                        {
                            this.tokenEndColumn = this.TokenBeginColumn + 1;
                        }

                        this.token = t.ToString();
                        return Symbol.WHITE;
                    }
                    else
                    {
                        // getChar has already advanced column, so the begin column is bumped here;
                        // two skipped spaces before a token at column 1 give it a begin column of
                        // 3.
                        if (t == '\t')
                        {
                            this.tokenBeginColumn = this.TokenBeginColumn + TABWIDTH;
                        }
                        else if (t == ' ')
                        {
                            this.tokenBeginColumn = this.TokenBeginColumn + 1;
                        }
                    }
                }
                else if (t == '\n')
                {
                    // Also ends a line comment; CreateErrorEntry relies on column being 1 to tell
                    // that reading has just passed a line break.
                    this.lineNo = this.LineNo + 1;
                    this.column = 1;
                    this.tokenBeginColumn = this.column;

                    if (this.cState == CommentState.LINE)
                    {
                        this.cState = CommentState.OFF;
                    }

                    if (this.RetrieveNewLines)
                    {
                        this.tokenEndColumn = this.TokenBeginColumn + 1;
                        this.token = t.ToString();
                        return Symbol.NEWLINE;
                    }
                }
                else if (t == '/')
                {
                    // Reads one character ahead to tell DIV from a // comment; anything else goes
                    // back onto the stack.
                    t = this.getChar();
                    if (t == '/')
                    {
                        // C-style comment. Commenting will extend to EOLN
                        this.cState = CommentState.LINE;
                    }
                    else
                    {
                        this.ungetChar(t);
                        this.tokenEndColumn = this.TokenBeginColumn + 1;
                        this.token = "/";
                        return Symbol.DIV;
                    }
                }
                else if (t == '#')
                {
                    // Same one-character lookahead to tell MESH from a ## comment.
                    t = this.getChar();
                    if (t == '#')
                    {
                        // Line comment. Commenting will extend to EOLN
                        this.cState = CommentState.LINE;
                    }
                    else
                    {
                        this.ungetChar(t);
                        this.tokenEndColumn = this.TokenBeginColumn + 1;
                        this.token = "#";
                        return Symbol.MESH;
                    }
                }
                else if (isDigit(t))
                {
                    // isNumeric grows the literal and updates its flags, e.g. "3.5)" gives REAL
                    // "3.5", "2#101" gives BIN and "16#1F" gives HEXA.
                    int i = 0;
                    while (this.isNumeric(t))
                    {
                        this.lexbuf[i++] = t;
                        t = this.getChar();
                        if (i >= BSIZE)
                        {
                            throw new Exception("Lexer Error");
                        }
                    }

                    // The literal ended right after a '.' or 'e', so that character is given back;
                    // "3.)" yields INT "3" and then DOT, as the dot no longer makes it REAL, while
                    // "1.5e)" still yields REAL "1.5".
                    if (this.followDot | this.followExponentE)
                    {
                        this.numericDot = this.numericDot && !this.followDot;
                        this.ungetChar(t);
                        t = this.lexbuf[i = i - 1];
                    }

                    // The literal ended right after e and a sign, so both are given back; "2e-x"
                    // yields INT "2" and the stack then returns 'e', '-' and 'x' in their original
                    // order.
                    if (this.followExponentSign)
                    {
                        this.ungetChar(t);
                        this.ungetChar(this.lexbuf[i = i - 1]);
                        t = this.lexbuf[i = i - 1];
                    }

                    // Resets trailing and exponent flags for the next number; numericDot and mesh
                    // are cleared by the branches below.
                    this.followDot = false;
                    this.exponentE = false;
                    this.followExponentE = false;
                    this.exponentSign = false;
                    this.followExponentSign = false;

                    this.lexbuf[i] = EOS;

                    // we always read one character too much, hence return it
                    this.ungetChar(t);
                    // i now indexes the token's last character, which the BIN and HEXA checks
                    // below use.
                    i--;
                    // The extra character may have been EOS at end of input; it now sits on the
                    // stack and popping it sets eof again, so this call can still return the
                    // number.
                    this.eof = false;

                    if (this.numericDot)
                    {
                        this.numericDot = false;
                        this.token = GetToken(this.lexbuf);
                        this.tokenEndColumn = this.TokenBeginColumn + this.Token.Length;
                        return Symbol.REAL;
                    }
                    else if (this.mesh)
                    {
                        this.mesh = false;

                        // A binary literal needs a digit after the '#': "2#1" has i of 2 and gives
                        // BIN, while "2#" followed by '2' has i of 1, so the '#' is given back and
                        // INT "2" is returned.
                        if (this.numBase == 2)
                        {
                            this.numBase = 0;
                            if (i > 1)
                            {
                                this.token = GetToken(this.lexbuf);
                                this.tokenEndColumn = this.TokenBeginColumn + this.Token.Length;
                                return Symbol.BIN;
                            }
                            else
                            {
                                // The returned '#' is read next, as MESH or as the start of a ##
                                // comment.
                                this.ungetChar(this.lexbuf[i]);
                                this.lexbuf[i] = EOS;
                                this.token = GetToken(this.lexbuf);
                                this.tokenEndColumn = this.TokenBeginColumn + this.Token.Length;
                                return Symbol.INT;
                            }
                        }
                        else
                        {
                            // "16#" alone is three characters, so i above 2 means at least one hex
                            // digit follows; otherwise the '#' is given back and INT "16" is
                            // returned.
                            if (i > 2)
                            {
                                this.token = GetToken(this.lexbuf);
                                this.tokenEndColumn = this.TokenBeginColumn + this.Token.Length;
                                return Symbol.HEXA;
                            }
                            else
                            {
                                this.ungetChar(this.lexbuf[i]);
                                this.lexbuf[i] = EOS;
                                this.token = GetToken(this.lexbuf);
                                this.tokenEndColumn = this.TokenBeginColumn + this.Token.Length;
                                return Symbol.INT;
                            }
                        }
                    }
                    else
                    {
                        this.numericDot = false;
                        this.token = GetToken(this.lexbuf);
                        this.tokenEndColumn = this.TokenBeginColumn + this.Token.Length;
                        return Symbol.INT;
                    }
                }
                else if (isAlpha(t))
                {
                    // Identifiers start with a letter or underscore; at end of input the EOS is
                    // not pushed back and eof stays set, so the next call returns DONE.
                    int i = 0;
                    while (isAlNum(t))
                    {
                        this.lexbuf[i++] = t;
                        t = this.getChar();
                        if (i >= BSIZE)
                        {
                            throw new Exception("Lexer Error");
                        }
                    }

                    this.lexbuf[i] = EOS;
                    if (!this.eof)
                    {
                        this.ungetChar(t);
                    }

                    this.token = GetToken(this.lexbuf);
                    this.tokenEndColumn = this.TokenBeginColumn + this.Token.Length;
                    return Symbol.ID;
                }
                else
                {
                    // Every other character is a one-column token; unlisted ones come back as
                    // UNKNOWN with their text still in token.
                    this.tokenEndColumn = this.TokenBeginColumn + 1;
                    this.token = t.ToString();

                    switch (t)
                    {
                        case '%':
                            return Symbol.MOD;
                        case '+':
                            return Symbol.ADD;
                        case '-':
                            return Symbol.SUBST;
                        case '=':
                            return Symbol.EQUAL;
                        case '(':
                            return Symbol.LPARAN;
                        case ')':
                            return Symbol.RPARAN;
                        case '*':
                            return Symbol.TIMES;
                        case ':':
                            return Symbol.COLON;
                        case ';':
                            return Symbol.SEMICOLON;
                        case '.':
                            return Symbol.DOT;
                        case ',':
                            return Symbol.COMMA;
                        case '{':
                            return Symbol.LBRACE;
                        case '}':
                            return Symbol.RBRACE;
                        case '[':
                            return Symbol.LBRACK;
                        case ']':
                            return Symbol.RBRACK;
                        case '\"':
                            return Symbol.QUOTE;
                        case '|':
                            return Symbol.ORSEP;
                        default:
                            return Symbol.UNKNOWN;
                    }
                }
            }
        }

        // retrieves token string from lexbuf and appends every char to each other
        private static string GetToken(char[] lexbuf)
        {
            // Copies characters up to the first EOS, so leftovers from a longer earlier token are
            // ignored; with no EOS it returns an empty string, and every caller writes one first.
            int index = 0;
            for (int count = 0; count < lexbuf.Length; count++)
            {
                if (lexbuf[count] == EOS)
                {
                    index = count;
                    break;
                }
            }

            return new string(lexbuf, 0, index);
        }

        /// <summary>
        /// Pushed-back characters come first, in reverse order of pushing, and only then the
        /// reader; the column moves by TABWIDTH for a tab, not at all for '\r' and by one
        /// otherwise.
        /// </summary>
        private char getChar()
        {
            var newChar = EOS;

            if (this.backstack.Count == 0)
            {
                int r = this.reader.Read(this.nextChar, 0, 1);
                if (r == 0)
                {
                    this.eof = true;
                    // Counted even at end of input so that giving the EOS back with ungetChar
                    // leaves column where it was.
                    this.column++;
                    return EOS;
                }

                newChar = this.nextChar[0];
            }
            else
            {
                newChar = (char)this.backstack.Pop();
                if (newChar == EOS)
                {
                    this.eof = true;
                }
            }

            if (newChar == '\t')
            {
                this.column += TABWIDTH;
            }
            else if (newChar != '\r')
            {
                this.column++;
            }

            return newChar;
        }

        /// <summary>
        /// Moves column back by the same amount getChar moved it forward for that character.
        /// </summary>
        private void ungetChar(char t)
        {
            this.backstack.Push(t);
            if (t == '\t')
            {
                this.column -= TABWIDTH;
            }
            else
            {
                this.column--;
            }
        }

        private static bool isAlNum(char t)
        {
            // ASCII only: the ranges are A to Z, a to z and 0 to 9, plus '_'; accented or other
            // non-ASCII letters end an identifier.
            if (t > '@' && t < '[' || t > '`' && t < '{' || t > '/' && t < ':' || t == '_')
            {
                return true;
            }

            return false;
        }

        private static bool isAlpha(char t)
        {
            // Same ranges without digits, so a digit always starts a number rather than an
            // identifier.
            if (t > '@' && t < '[' || t > '`' && t < '{' || t == '_')
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Decides whether t continues the current number and records what was accepted, so the
        /// answer depends on the characters before it.
        /// </summary>
        private bool isNumeric(char t)
        {
            if (t > '/' && t < ':')
            {
                // A digit means the dot, e or sign before it is no longer trailing.
                this.followDot = false;
                this.followExponentE = false;
                this.followExponentSign = false;

                // After "2#" only 0 and 1 are accepted.
                if (this.numBase == 2 && this.mesh)
                {
                    if (t > '1')
                    {
                        return false;
                    }
                }

                this.determineNumBase(t);
                return true;
            }
            else if (this.numBase == 16 && this.mesh && t > '@' && t < 'G')
            {
                return true;
            }
            else if (t == '.' && !this.numericDot && !this.exponentE && !this.mesh)
            {
                this.numericDot = true;
                this.followDot = true;
                return true;
            }
            else if ((t == 'e' || t == 'E') && !this.exponentE && !this.followDot && !this.mesh)
            {
                this.exponentE = true;
                this.followExponentE = true;
                return true;
            }
            else if ((t == '-' || t == '+') && !this.exponentSign && this.followExponentE && this.exponentE)
            {
                this.exponentSign = true;
                this.followExponentSign = true;
                this.followExponentE = false;
                return true;
            }
            else if (t == '#' && (this.numBase == 2 && this.baseLenght == 1 || this.numBase == 16 && this.baseLenght == 2) && !this.numericDot && !this.exponentE && !this.exponentSign && !this.followExponentE)
            {
                this.mesh = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// For "16", '1' is stored, '6' sets base 16 and baseLenght reaches 2; for "2", base 2 is
        /// set with baseLenght 1; "26" keeps base 2 but baseLenght 2, so a following '#' is
        /// refused.
        /// </summary>
        private void determineNumBase(char t)
        {
            if (this.baseLenght == 0)
            {
                this.firstDigit = t;
                if (this.firstDigit == '2')
                {
                    this.numBase = 2;
                }
            }
            else if (this.baseLenght == 1)
            {
                this.secondDigit = t;
                if (this.firstDigit == '1' && this.secondDigit == '6')
                {
                    this.numBase = 16;
                }
            }

            if (!this.mesh)
            {
                this.baseLenght++;
            }
        }

        private static bool isDigit(char t)
        {
            // ASCII 0 to 9 only.
            if (t > '/' && t < ':')
            {
                return true;
            }

            return false;
        }

        internal static bool IsValidVariableName(string variableName)
        {
            // Allows at most 32 characters.
            if (variableName.Length > 32)
            {
                return false;
            }

            // A letter or underscore first, then letters, digits and underscores, the same classes
            // as isAlpha and isAlNum; "_x1" passes, "1x" and an empty name fail.
            return Regex.IsMatch(variableName, "^[a-zA-Z_]+[0-9a-zA-Z_]*$");
        }

        internal FTLLexer(TextReader reader)
        {
            this.reader = reader;
            this.backstack = new Stack();
            // Primes the lookahead, so the first token is read before any Retrieve flag can be
            // set.
            this.lookahead = this.lexan();
        }

        internal FTLLexer(TextReader reader, int presetLineNumber, int presetColumn)
        {
            this.reader = reader;
            // Lets a fragment report positions as if it began at this line and column of a larger
            // text.
            this.lineNo = presetLineNumber;
            this.column = presetColumn;
            this.backstack = new Stack();
            this.lookahead = this.lexan();
        }

        // Try to match the expected token.  The expected token is not stored
        // so as to avoid garbage collection.  Return an ErrorEntry if there was a mismatch
        // which is then given back to the parent parser for additional handling.
        internal ErrorEntry Match(Symbol t)
        {
            // On a mismatch the lookahead is not advanced, so the caller can report and then skip
            // with the helpers below; null means the match succeeded.
            if (this.lookahead == t || t == Symbol.ANY)
            {
                this.lookahead = this.lexan();
            }
            else
            {
                return this.CreateSyntaxError();
            }

            return null;
        }

        internal ErrorEntry CreateErrorEntry(ErrorState errorType, string message)
        {
            // Uses the span of the current lookahead.
            int lineNoToUse = this.LineNo;

            // if error occures at newly began line (= complete mismatch due to grammar violation?), we point to 
            // the last successfully matched token instead of the current; still with the actually created message!
            if (this.column == 1)
            {
                lineNoToUse = this.LineNo - 1;
                // Keeps the line at 1 or more for an error on the first line.
                if (lineNoToUse <= 0)
                {
                    lineNoToUse = 1;
                }
            }

            return this.CreateDetailedErrorEntry(errorType, message, lineNoToUse, this.TokenBeginColumn, this.tokenEndColumn);
        }

        internal ErrorEntry CreateDetailedErrorEntry(ErrorState errorType, string message, int line, int tokenStart, int tokenEnd)
        {
            ErrorEntry e = new ErrorEntry
            {
                Error = errorType,
                Line = line,
                StartColumn = tokenStart,
                EndColumn = tokenEnd,
                Message = message
            };

            return e;
        }

        internal ErrorEntry CreateSyntaxError()
        {
            // Generic message placed at the current lookahead's span.
            return this.CreateErrorEntry(ErrorState.SyntaxError, "Syntax error");
        }

        // Some helper functions when trying to match more complicated structures having fix length
        internal ErrorEntry MatchIntValue(out long value)
        {
            string sign = string.Empty;
            value = 0;

            // check prefix
            if (this.lookahead == Symbol.SUBST)
            {
                // Sign and digits are copied from token before each Match because Match replaces
                // token; '-' is kept and '+' dropped, so "-42" gives -42.
                sign = this.token;
                this.Match(Symbol.SUBST);
            }
            else if (this.lookahead == Symbol.ADD)
            {
                this.Match(Symbol.ADD);
            }

            string intValue = sign + this.token;
            ErrorEntry toReturn = this.Match(Symbol.INT);

            if (toReturn != null)
            {
                // value stays 0, and a sign already read stays consumed.
                return toReturn;
            }

            // Convert.ToInt64 throws for digits beyond the range of long.
            value = Convert.ToInt64(intValue);
            return null;
        }

        internal ErrorEntry MatchTillClosingParan()
        {
            // A NEWLINE only stops this loop while newlines are being retrieved.
            while (this.lookahead != Symbol.RPARAN && this.lookahead != Symbol.SEMICOLON && this.lookahead != Symbol.NEWLINE && this.lookahead != Symbol.DONE)
            {
                this.Match(Symbol.ANY);
            }

            // The RPARAN is left as lookahead for the caller to match.
            if (this.lookahead != Symbol.RPARAN)
            {
                return this.CreateSyntaxError();
            }

            return null;
        }

        internal ErrorEntry MatchAttributes()
        {
            bool quote = false;
            // QUOTE toggles quoting, so a brace inside quotes is skipped: in a = "}" } the loop
            // stops at the second brace, which is then consumed.
            while ((this.lookahead != Symbol.RBRACE || quote) && this.lookahead != Symbol.NEWLINE && this.lookahead != Symbol.DONE)
            {
                if (this.lookahead == Symbol.QUOTE)
                {
                    quote = !quote;
                }

                this.Match(Symbol.ANY);
            }

            if (this.lookahead != Symbol.RBRACE)
            {
                return this.CreateSyntaxError();
            }

            this.Match(Symbol.RBRACE);
            return null;
        }

        internal void MatchTillEndOfLine()
        {
            bool previousNL = this.retrieveNewLines;
            // Only tokens lexed after this point see the flag, so the newline can show up as a
            // token.
            this.retrieveNewLines = true;
            while (this.lookahead != Symbol.NEWLINE && this.lookahead != Symbol.DONE)
            {
                this.Match(Symbol.ANY);
            }

            this.retrieveNewLines = previousNL;

            // When the caller skips newlines, the NEWLINE is consumed so the lookahead becomes the
            // first token of the next line.
            if (!this.retrieveNewLines && this.lookahead == Symbol.NEWLINE)
            {
                this.Match(Symbol.NEWLINE);
            }
        }

        internal void MatchTillSemicolon()
        {
            // The SEMICOLON stays as lookahead; running into DONE gives no error.
            while (this.lookahead != Symbol.SEMICOLON && this.lookahead != Symbol.DONE)
            {
                this.Match(Symbol.ANY);
            }
        }

        internal string MatchTillCommentOrEndOfLineRetrievingInitialisation()
        {
            string initString = string.Empty;
            bool previousNL = this.retrieveNewLines;
            this.retrieveNewLines = true;
            // With spaces on, the gathered text keeps its inner spacing, e.g. "3 + 4".
            this.retrieveSpaces = true;

            // LINECOMMENT only stops the loop when the caller has line comments switched on.
            while (this.lookahead != Symbol.LINECOMMENT && this.lookahead != Symbol.NEWLINE && this.lookahead != Symbol.DONE)
            {
                initString += this.token;
                this.Match(Symbol.ANY);
            }

            this.retrieveNewLines = previousNL;
            // Leaves space retrieval off afterwards, whatever it was before.
            this.retrieveSpaces = false;
            if (!this.retrieveNewLines && this.lookahead == Symbol.NEWLINE)
            {
                this.Match(Symbol.NEWLINE);
            }

            // Trim drops the spacing before the first token and before the stopping token.
            return initString.Trim();
        }

        internal string MatchTillEndOfLineRetrievingCommentIfEnabled()
        {
            string comment = string.Empty;
            bool previousNL = this.retrieveNewLines;
            this.retrieveNewLines = true;
            while (this.lookahead != Symbol.NEWLINE && this.lookahead != Symbol.DONE)
            {
                // The last comment on the line wins and keeps its // prefix; the result stays
                // empty unless line comments are being retrieved.
                if (this.lookahead == Symbol.LINECOMMENT)
                {
                    comment = this.token;
                    this.Match(Symbol.LINECOMMENT);
                }
                else
                {
                    this.Match(Symbol.ANY);
                }
            }

            this.retrieveNewLines = previousNL;

            if (!this.retrieveNewLines && this.lookahead == Symbol.NEWLINE)
            {
                this.Match(Symbol.NEWLINE);
            }

            return comment.Trim();
        }

        internal void MatchTillIDorEndOfLine()
        {
            bool previousNL = this.retrieveNewLines;
            this.retrieveNewLines = true;
            // An ID stops the loop and stays as lookahead.
            while (this.lookahead != Symbol.ID && this.lookahead != Symbol.NEWLINE && this.lookahead != Symbol.DONE)
            {
                this.Match(Symbol.ANY);
            }

            this.retrieveNewLines = previousNL;

            if (!this.retrieveNewLines && this.lookahead == Symbol.NEWLINE)
            {
                this.Match(Symbol.NEWLINE);
            }
        }

        /// <summary>
        /// Gathers the raw text of an expression, spaces and comments included, up to its end
        /// symbol, which is neither consumed nor included.
        /// </summary>
        internal string ReadTillExpressionEnd(bool expressionEndIsSemicolon)
        {
            bool previousRS = this.retrieveSpaces;
            bool previousRNL = this.retrieveNewLines;
            bool previousRLC = this.retrieveLineComments;

            this.retrieveSpaces = true;
            this.retrieveLineComments = true;
            this.retrieveNewLines = true;

            string returnString = string.Empty;
            bool insideString = false;
            // Counts parentheses outside strings; the end symbol only counts while this is 0 or
            // below.
            int openParenthesis = 0;

            Symbol finalSymbol = Symbol.NEWLINE;
            if (expressionEndIsSemicolon)
            {
                finalSymbol = Symbol.SEMICOLON;
            }

            // With a newline end, the loop stops at the first NEWLINE with no open parenthesis;
            // with a semicolon end it also keeps going inside a string or open parentheses, so
            // "f(a;b);" returns "f(a;b)".
            while (this.lookahead != Symbol.DONE && (!(this.lookahead == finalSymbol && openParenthesis <= 0) || (expressionEndIsSemicolon && (insideString || openParenthesis > 0))))
            {
                if (this.lookahead == Symbol.QUOTE)
                {
                    insideString = !insideString;
                }
                else if (this.lookahead == Symbol.LPARAN && !insideString)
                {
                    openParenthesis++;
                }
                else if (this.lookahead == Symbol.RPARAN && !insideString)
                {
                    openParenthesis--;
                }

                returnString += this.token;
                this.Match(Symbol.ANY);
            }

            // Restores all three flags the caller had.
            this.retrieveSpaces = previousRS;
            this.retrieveLineComments = previousRLC;
            this.retrieveNewLines = previousRNL;

            return returnString;
        }
    }
}
