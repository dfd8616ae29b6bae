using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Crownwood.DotNetMagic.Controls;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;
using Syncfusion.Windows.Forms.Edit.Implementation.Parser;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    /// <summary>
    /// contains all necessary information for the tabs of the editor UI to control the visibility
    /// </summary>
    public class EditorTabElement : IDisposable
    {
        /// <summary>
        /// flag that specifies if the text has changed and needs to be parsed
        /// </summary>
        private bool textChanged = false;

        #region compile
        /// <summary>
        /// Specifies the request state for compiling.
        /// </summary>
        public enum RequestState
        {
            None,
            CompileNew, ReadErrorsWithoutCompile
        }

        /// <summary>
        /// flag that specifies if the text has changed and needs to be compiled
        /// </summary>
        private RequestState compilingRequest = RequestState.None;
        /// <summary>
        /// flag that specifies if the text has changed and needs to be parsed
        /// </summary>
        private bool parsingRequired = false;
        /// <summary>
        /// flag that specifies if the text has changed and needs to be parsed
        /// </summary>
        private bool refreshLexemsRequired = false;

        /// <summary>
        /// specifies if this document has error/warning markers in the source code
        /// </summary>
        private bool hasMarkedErrors = false;

        #endregion

        #region static parser members

        /// <summary>
        /// control of this tab
        /// </summary>
        private TORNETOREditControl control;

        /// <summary>
        /// tab page of this tab
        /// </summary>
        private TabPage tabPage;

        /// <summary>
        /// user variables of the program
        /// </summary>
        private List<FTLVariable> userVariables;

        private List<FTLVariable> faultyVariables;
        #endregion

        #region global render members

        /// <summary>
        /// The translation key. This is needed to clear out the status bar if a program finishes buiding and compiling.
        /// </summary>
        private string translationKey;

        /// <summary>
        /// name of the project in which this element is
        /// </summary>
        private string projectName;

        /// <summary>
        /// name of the file that belongs to this tab element
        /// </summary>
        private string fileName;

        /// <summary>
        /// variable scope of this editor
        /// </summary>
        private FTLEntity.Scopes variableScope;

        /// <summary>
        /// tab of formats
        /// </summary>
        private Hashtable imageTable;

        /// <summary>
        /// a hashtable that conatins the format for given image keys
        /// </summary>
        private Hashtable formatTable;

        /// <summary>
        /// specified the errors in the current opened program of this tab element
        /// </summary>
        private ArrayList errors;

        /// <summary>
        /// caches all bracket pairs that are within the source code on the last text change
        /// </summary>
        private Dictionary<int, List<BracketPair>> bracketTable;

        /// <summary>
        /// records all cursor positions that where not placed by the code
        /// </summary>
        private ArrayList lastCursorPositionList;

        /// <summary>
        /// stores the cursor positions that went back in the back operation
        /// </summary>
        private ArrayList goneBackCursorPositionList;

        /// <summary>
        /// the point the cursor is actually positioned at
        /// </summary>
        private Point actualCursorPos = new Point(1, 1);
        /// <summary>
        /// The editor's state machine.
        /// </summary>
        private EditorStateMachine stateMachine;

        /// <summary>
        /// to manage the last read source code
        /// </summary>
        private bool used;

        /// <summary>
        /// the current source code of the editor
        /// </summary>
        private string sourceCode;

        /// <summary>
        /// the source code lines to get text from it
        /// </summary>
        private string[] sourceCodeLines;

        /// <summary>
        /// should be an identfier of the version of the program
        /// </summary>
        private int lastCheckSum;

        /// <summary>
        /// a flag if the given element is allready disposed
        /// </summary>
        private bool disposed;

        /// <summary>
        /// a flag if the list of last cursor positions has not been reset yet
        /// </summary>
        private bool firstTime = true;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="EditorTabElement"/> class.
        /// </summary>
        /// <param name="translationKey">The translation key.</param>
        /// <param name="scope">the variable scope</param>
        public EditorTabElement(string translationKey, FTLEntity.Scopes scope)
        {
            this.translationKey = translationKey;

            this.variableScope = scope;

            this.fileName = string.Empty;
            this.userVariables = new List<FTLVariable>();
            // The assignment goes through the private setter, which only stores the list.
            this.FaultyVariables = new List<FTLVariable>();
            this.errors = new ArrayList();

            this.bracketTable = new Dictionary<int, List<BracketPair>>();
            this.imageTable = new Hashtable();
            this.formatTable = new Hashtable();
            // The initial capacity of 50 matches the limit that EnlistLastCursorPosition enforces
            // on this list.
            this.lastCursorPositionList = new ArrayList(50);
            this.goneBackCursorPositionList = new ArrayList(50);
            this.actualCursorPos = new Point(1, 1);
            this.stateMachine = new EditorStateMachine();
            this.sourceCode = string.Empty;
            this.sourceCodeLines = new string[0];

            this.compilingRequest = RequestState.None;
            this.lastCheckSum = 0;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="EditorTabElement"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (this.control != null)
                    {
                        this.control.Dispose();
                    }

                    if (this.tabPage != null)
                    {
                        this.tabPage.Dispose();
                    }
                }

                this.disposed = true;
            }
        }
        #region IDisposable Members

        /// <summary>
        /// To be able to release the resources explicitly.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Get the text changed flag.
        /// </summary>
        /// <value>The text changed flag.</value>
        public bool TextChanged
        {
            get
            {
                return this.textChanged;
            }
            set
            {
                this.textChanged = value;
                // Setting the flag to false never clears the altered state; only SetSaved does
                // that.
                if (value)
                {
                    this.stateMachine.SetAltered();
                }
            }
        }

        /// <summary>
        /// Gets the code control.
        /// </summary>
        /// <value>The control.</value>
        public TORNETOREditControl Control
        {
            get
            {
                return this.control;
            }

            set
            {
                this.control = value;

                // if the tab page exists reset the control to this value
                if (this.tabPage != null && this.control != null)
                {
                    // The page holds only this control; anything else on it is removed.
                    this.tabPage.Controls.Clear();
                    this.tabPage.Controls.Add(this.control);
                }
            }
        }

        /// <summary>
        /// Gets the tab page..
        /// </summary>
        /// <value>The tab page.</value>
        public TabPage TabPage
        {
            get
            {
                return this.tabPage;
            }

            set
            {
                this.tabPage = value;

                // if the code control exists relink it the new tab page
                if (this.tabPage != null && this.control != null)
                {
                    // Any tab page set here has its existing controls replaced by this control.
                    this.tabPage.Controls.Clear();
                    this.tabPage.Controls.Add(this.control);
                }
            }
        }

        /// <summary>
        /// Gets the user variables.
        /// </summary>
        /// <value>The user variables.</value>
        public List<FTLVariable> UserVariables
        {
            get
            {
                return this.userVariables;
            }
        }

        public List<FTLVariable> FaultyVariables
        {
            get => this.faultyVariables;
            private set => this.faultyVariables = value;
        }

        /// <summary>
        /// Gets and sets the translation key.
        /// </summary>
        /// <value>The translation key.</value>
        public string TranslationKey
        {
            get
            {
                return this.translationKey;
            }

            set
            {
                this.translationKey = value;
            }
        }

        /// <summary>
        /// Gets or sets the image table.
        /// </summary>
        /// <value>The image table.</value>
        public Hashtable ImageTable
        {
            get
            {
                return this.imageTable;
            }

            set
            {    
                this.imageTable = value;
            }
        }

        /// <summary>
        /// Gets or sets the format table.
        /// </summary>
        /// <value>The format table.</value>
        public Hashtable FormatTable
        {
            get
            {
                return this.formatTable;
            }

            set
            {
                this.formatTable = value;
            }
        }

        /// <summary>
        /// Gets or sets the errors.
        /// </summary>
        /// <value>The errors.</value>
        public ArrayList Errors
        {
            get
            {
                return this.errors;
            }

            set
            {
                this.errors = value;
            }
        }

        /// <summary>
        /// Gets or sets the variable scope.
        /// </summary>
        /// <value>The variable scope.</value>
        public FTLEntity.Scopes VariableScope
        {
            get
            {
                return this.variableScope;
            }

            set
            {
                this.variableScope = value;
            }
        }

        /// <summary>
        /// Gets or sets the actual cursor pos.
        /// </summary>
        /// <value>The actual cursor pos.</value>
        public Point ActualCursorPos
        {
            get
            {
                return this.actualCursorPos;
            }
            set
            {
                this.actualCursorPos = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can move backwards in the last cursor positions.
        /// </summary>
        /// <value><c>true</c> if this instance can move backwards; otherwise, <c>false</c>.</value>
        public bool CanBackward
        {
            get
            {
                // The oldest entry is never removed by back, so one entry means there is nowhere
                // to go back to.
                return this.lastCursorPositionList.Count > 1;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can move forward in the last cursor positions.
        /// </summary>
        /// <value><c>true</c> if this instance can move forward; otherwise, <c>false</c>.</value>
        public bool CanForward
        {
            get
            {
                return this.goneBackCursorPositionList.Count > 0;
            }
        }

        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>The name of the file.</value>
        public string FileName
        {
            get
            {
                return this.fileName;
            }

            set
            {
                this.fileName = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the project to which this file belongs.
        /// </summary>
        /// <value>The name of the project.</value>
        public string ProjectName
        {
            get
            {
                return this.projectName;
            }

            set
            {
                this.projectName = value;
            }
        }

        /// <summary>
        /// Gets or sets the has marked errors flag.
        /// </summary>
        /// <value>The has marked errors flag.</value>
        public bool HasMarkedErrors
        {
            get
            {
                return this.hasMarkedErrors;
            }

            set
            {
                this.hasMarkedErrors = value;
            }
        }

        /// <summary>
        /// Gets or sets the used flag.
        /// </summary>
        /// <value>The used flag.</value>
        public bool Used
        {
            get
            {
                return this.used;
            }

            set
            {
                this.used = value;
            }
        }

        /// <summary>
        /// Gets the state machine.
        /// </summary>
        /// <value>The state machine.</value>
        public EditorStateMachine StateMachine
        {
            get
            {
                return this.stateMachine;
            }
        }

        /// <summary>
        /// Gets or sets the source code.
        /// </summary>
        /// <value>The source code.</value>
        public string SourceCode
        {
            get
            {
                return this.sourceCode;
            }

            set
            {
                this.sourceCode = value;
                string[] delimiter = new string[]{"\n"};
                if (this.control != null)
                {
                    // Once a control is attached, lines are split on the parser's newline
                    // string, taken as one whole separator.
                    delimiter = new string[]{((LexemParser)this.control.Parser).BaseStream.NewLineStr};
                }
                this.sourceCodeLines = this.sourceCode.Split(delimiter, StringSplitOptions.None);

                // The bracket cache is rebuilt in full on every source change, so it always
                // matches the current text.
                this.bracketTable.Clear();
            
                for (int i = 0; i < this.sourceCodeLines.Length; i++)
                {
                    List<BracketPair> brackets = this.determineBracketPairs(this.sourceCodeLines[i]);

                    if (brackets.Count > 0)
                    {
                        // Keys are 1-based line numbers to match the editor's line indexing; lines
                        // with no brackets have no entry.
                        this.bracketTable.Add(i + 1, brackets);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the source code lines.
        /// </summary>
        /// <value>The source code lines.</value>
        public string[] SourceCodeLines
        {
            get
            {
                return this.sourceCodeLines;
            }
        }

        /// <summary>
        /// Gets or sets the compiling request.
        /// </summary>
        /// <value>The compiling request.</value>
        public RequestState CompilingRequest
        {
            get
            {
                return this.compilingRequest;
            }

            set
            {
                this.compilingRequest = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [parsing required].
        /// </summary>
        /// <value><c>true</c> if [parsing required]; otherwise, <c>false</c>.</value>
        public bool ParsingRequired
        {
            get
            {
                return this.parsingRequired;
            }

            set
            {
                this.parsingRequired = value;
            }
        }

        /// <summary>
        /// Gets or sets the last check sum.
        /// </summary>
        /// <value>The last check sum.</value>
        public int LastCheckSum
        {
            get
            {
                return this.lastCheckSum;
            }

            set
            {
                this.lastCheckSum = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [refresh lexems required].
        /// </summary>
        /// <value>
        /// <c>true</c> if [refresh lexems required]; otherwise, <c>false</c>.
        /// </value>
        public bool RefreshLexemsRequired
        {
            get
            {
                return this.refreshLexemsRequired;
            }

            set
            {
                this.refreshLexemsRequired = value;
            }
        }

        /// <summary>
        /// Gets a bracket pair list for the given line number
        /// </summary>
        /// <param name="lineNumber">The line number.</param>
        /// <returns>the list of available bracket pairs</returns>
        internal List<BracketPair> GetBracketPairsByLineNumber(int lineNumber)
        {
            if (this.bracketTable.ContainsKey(lineNumber))
            {
                return this.bracketTable[lineNumber];
            }
            else
            {
                // A new empty list is returned rather than null, so callers can iterate without a
                // check.
                return new List<BracketPair>();
            }
        }

        /// <summary>
        /// Positions of subsequent typed character, when no other position was specified by the history.
        /// </summary>
        /// <returns>the position</returns>
        internal Point PositionBehindLastCharacter()
        {
            int lineCount = this.sourceCodeLines.Length; 
            if (lineCount > 0)
            {
                // Columns are 1-based, so a last line of length 5 gives column 6 on the last line.
                return new Point(this.sourceCodeLines[lineCount - 1].Length + 1, lineCount);
            }

                return new Point(1, 1);
        }

        /// <summary>
        /// supports the back function of the text editor
        /// </summary>
        /// <returns>the last position</returns>
        internal Point GetLastCursorPosition()
        {
            if (this.lastCursorPositionList.Count > 0)
            {
                int listPos = this.lastCursorPositionList.Count - 1;
                Point lastCursorPos = (Point)this.lastCursorPositionList[listPos];

                // The last entry is never popped, so back stops at the oldest recorded position.
                if (this.lastCursorPositionList.Count - 1 > 0)
                {
                    // remove the last cursor pos from the list
                    this.lastCursorPositionList.RemoveAt(listPos);

                    // and add it to the gone back list
                    listPos = this.goneBackCursorPositionList.Count - 1;
                    // A duplicate of the top of the forward list is not pushed again, so repeated
                    // back steps do not stack the same point.
                    if (listPos < 0 || !((Point)this.goneBackCursorPositionList[listPos]).Equals(lastCursorPos))
                    {
                        this.goneBackCursorPositionList.Add(lastCursorPos);
                    }

                    // fetch the last pos
                    listPos = this.lastCursorPositionList.Count - 1;
                    // Back returns the entry now on top, not the one just removed, which was the
                    // current position.
                    return (Point)this.lastCursorPositionList[listPos];
                }

                    return this.actualCursorPos;
            }
            
                return this.actualCursorPos;
        }

        /// <summary>
        /// supports the forward function of the text editor
        /// </summary>
        /// <returns>the last position</returns>
        internal Point GetLastCursorPositionGoneBack()
        {
            if (this.goneBackCursorPositionList.Count > 0)
            {
                int listPos = this.goneBackCursorPositionList.Count - 1;
                Point cursorPos = (Point)this.goneBackCursorPositionList[listPos];

                // move the last element
                this.goneBackCursorPositionList.RemoveAt(listPos);

                // coppy it back to the other list
                listPos = this.lastCursorPositionList.Count - 1;
                // When the back list already ends at this point it is not added again, and the
                // point is still returned.
                if (listPos >= 0 && ((Point)this.lastCursorPositionList[listPos]).Equals(cursorPos))
                {
                    return cursorPos;
                }

                this.lastCursorPositionList.Add(cursorPos);

                return cursorPos;
            }

                return this.actualCursorPos;
        }

        /// <summary>
        /// mark an entry in the list of previouse cursor positions
        /// </summary>
        internal void EnlistLastCursorPosition()
        {
            // The first call resets the history, so the back list is seeded with the current
            // position before anything else is recorded.
            if (firstTime)
            {
                this.ResetLastCursorPositionList();
            }

            int listPos = this.lastCursorPositionList.Count - 1;
            // Consecutive identical positions are recorded only once.
            if (listPos >= 0 && ((Point)this.lastCursorPositionList[listPos]).Equals(this.actualCursorPos))
            {
                return;
            }

            this.lastCursorPositionList.Add(this.actualCursorPos);

            // Only the newest 50 positions are kept; the oldest one is dropped.
            if (this.lastCursorPositionList.Count > 50)
            {
                this.lastCursorPositionList.RemoveAt(0);
            }
        }

        /// <summary>
        /// reset the list of last cursor positions
        /// </summary>
        internal void ResetLastCursorPositionList()
        {
            this.lastCursorPositionList.Clear();
            // Seeding one entry makes CanBackward false until a second position is recorded.
            this.lastCursorPositionList.Add(this.actualCursorPos);
            this.goneBackCursorPositionList.Clear();
            this.firstTime = false;
        }

        /// <summary>
        /// Determines all bracket pairs that are before the return character of the given line of code
        /// </summary>
        /// <param name="lineText">The line text.</param>
        /// <returns>the list of all found bracket pairs in the given text </returns>
        private List<BracketPair> determineBracketPairs(string lineText)
        {
            List<BracketPair> bracketList = new List<BracketPair>();
            Stack<BracketPair> stack = new Stack<BracketPair>();

            BracketPair curBracket = new BracketPair();
            for (int i = 0; i < lineText.Length; i++)
            {
                if (lineText[i].Equals('['))
                {
                    // An opening bracket while another is already open saves the outer pair on the
                    // stack, so nesting is tracked.
                    if (curBracket.OpenColumn > -1)
                    {
                        if (curBracket.CloseColumn > -1)
                        {
                            bracketList.Add(curBracket);
                        }
                        else
                        {
                            stack.Push(curBracket);
                        }
                        curBracket = new BracketPair();
                    }

                    curBracket.OpenColumn = i + 1;
                }
                else if (lineText[i].Equals(']'))
                {
                    // A second closing bracket on the same pair finishes that pair and returns to
                    // the enclosing one from the stack.
                    if (curBracket.CloseColumn > -1)
                    {
                        bracketList.Add(curBracket);
                        if (stack.Count > 0)
                        {
                            curBracket = stack.Pop();
                        }
                        else
                        {
                            curBracket = new BracketPair();
                        }
                    }

                    // The last closing bracket seen is kept. Example: "[a]" gives a pair with open
                    // column 1 and close column 3.
                    curBracket.CloseColumn = i + 1;
                }
            }

            // A pair that is only half filled, with just an opening or just a closing bracket, is
            // still returned; it is dropped only when both columns are -1.
            if (!curBracket.IsEmpty())
            {
                bracketList.Add(curBracket);
            }

            return bracketList;
        }

        /// <summary>
        /// a simple bracket pair to store occurence columns of brackets in a line
        /// </summary>
        public class BracketPair
        {
            public bool IsEmpty()
            {
                return this.OpenColumn < 0 && this.CloseColumn < 0;
            }

            /// <summary>
            /// -1 means no bracket was seen; real columns are 1-based.
            /// </summary>
            public int OpenColumn = -1;
            public int CloseColumn = -1;
        }

    }
}
