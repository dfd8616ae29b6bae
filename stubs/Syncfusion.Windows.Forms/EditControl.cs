// Stand-in for Syncfusion Windows Forms (edit control): a code editor on the Windows Forms rich text box. It colours
// the text by the lexems of its language, offers completion lists (context choice) and parameter hints (context
// prompt) filled by its owner through events, and marks lines and underlines errors.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Edit.Enums;
using Syncfusion.Windows.Forms.Edit.Implementation;
using Syncfusion.Windows.Forms.Edit.Implementation.Config;
using Syncfusion.Windows.Forms.Edit.Implementation.Parser;
using Syncfusion.Windows.Forms.Edit.Interfaces;
using Syncfusion.Windows.Forms.Edit.Utils;

namespace Syncfusion.Windows.Forms.Edit.Interfaces
{
    /// <summary>The completion list: its items and images.</summary>
    public interface IContextChoiceController
    {
        ContextChoiceItemCollection Items { get; }
        bool IsVisible { get; }
        INamedImage AddImage(string name, Image image, Color transparentColor);
    }
}

namespace Syncfusion.Windows.Forms.Edit.Implementation
{
    /// <summary>One entry of a parameter hint, with the parts of its subject shown in bold.</summary>
    public class ContextPromptItem
    {
        private readonly BoldedItemCollection boldedItems = new BoldedItemCollection();

        public ContextPromptItem(string subject, string description)
        {
            Subject = subject;
            Description = description;
        }

        public string Subject { get; set; }
        public string Description { get; set; }
        public BoldedItemCollection BoldedItems { get { return boldedItems; } }
    }

    /// <summary>A part of a hint's subject (a parameter).</summary>
    public class BoldedItem
    {
        public BoldedItem(int start, int length, string text)
        {
            Start = start;
            Length = length;
            Text = text;
        }

        public int Start { get; private set; }
        public int Length { get; private set; }
        public string Text { get; private set; }
    }

    /// <summary>The parts of a hint's subject; the selected one is shown in bold.</summary>
    public class BoldedItemCollection : CollectionBase
    {
        public BoldedItem this[int index] { get { return (BoldedItem)List[index]; } }

        public BoldedItem SelectedItem { get; set; }

        public BoldedItem Add(int start, int length, string text)
        {
            BoldedItem item = new BoldedItem(start, length, text);
            List.Add(item);
            return item;
        }
    }

    /// <summary>The hints shown by the context prompt; the selected one is shown.</summary>
    public class ContextPromptCollection : CollectionBase
    {
        public ContextPromptItem this[int index] { get { return (ContextPromptItem)List[index]; } }

        public ContextPromptItem SelectedItem { get; set; }

        public ContextPromptItem Add(string subject)
        {
            return Add(subject, string.Empty);
        }

        public ContextPromptItem Add(string subject, string description)
        {
            ContextPromptItem item = new ContextPromptItem(subject, description);
            List.Add(item);
            if (SelectedItem == null)
                SelectedItem = item;
            return item;
        }

        protected override void OnClear()
        {
            SelectedItem = null;
        }
    }
}

namespace Syncfusion.Windows.Forms.Edit
{
    /// <summary>An entry of the completion list.</summary>
    public class ContextChoiceItem
    {
        public ContextChoiceItem(string text, string tooltip, INamedImage image, int externalId)
        {
            Text = text;
            Tooltip = tooltip;
            Image = image;
            ExternalID = externalId;
        }

        public string Text { get; private set; }
        public string Tooltip { get; private set; }
        public INamedImage Image { get; private set; }
        /// <summary>The number its owner gave the entry (the lexem's ID).</summary>
        public int ExternalID { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }

    public class ContextChoiceItemCollection : CollectionBase
    {
        public ContextChoiceItem this[int index] { get { return (ContextChoiceItem)List[index]; } }

        public ContextChoiceItem Add(string text, string tooltip, INamedImage image, int externalId)
        {
            ContextChoiceItem item = new ContextChoiceItem(text, tooltip, image, externalId);
            List.Add(item);
            return item;
        }
    }

    public delegate void ContextChoiceEventHandler(IContextChoiceController controller);

    public class ContextChoiceTextInsertEventArgs : EventArgs
    {
        public ContextChoiceTextInsertEventArgs(ContextChoiceItem selectedItem)
        {
            SelectedItem = selectedItem;
            PrefixText = string.Empty;
            AppendedText = string.Empty;
        }

        public ContextChoiceItem SelectedItem { get; private set; }
        /// <summary>Text put before the item's text.</summary>
        public string PrefixText { get; set; }
        /// <summary>Text put after the item's text.</summary>
        public string AppendedText { get; set; }
    }

    public delegate void ContextChoiceTextInsertEventHandler(IContextChoiceController sender, ContextChoiceTextInsertEventArgs e);

    public class ContextPromptUpdateEventArgs : EventArgs
    {
        private readonly ContextPromptCollection list;

        public ContextPromptUpdateEventArgs(ContextPromptCollection list)
        {
            this.list = list;
        }

        public ContextPromptCollection List { get { return list; } }
        /// <summary>Set to close the prompt.</summary>
        public bool CloseForm { get; set; }
    }

    public delegate void ContextPromptUpdateEventHandler(object sender, ContextPromptUpdateEventArgs e);

    public class PrintHeadlineEventArgs : EventArgs
    {
        public PrintHeadlineEventArgs(int pageNumber)
        {
            PageNumber = pageNumber;
            Text = string.Empty;
        }

        public int PageNumber { get; private set; }
        public string Text { get; set; }
        public int HeadlineHeight { get; set; }
    }

    public delegate void PrintHeadlineEventHandler(object sender, PrintHeadlineEventArgs e);

    /// <summary>Raised for each lexem before it is coloured; the handler may change the colour.</summary>
    public class LexemDrawingEventArgs : EventArgs
    {
        public LexemDrawingEventArgs(ILexemLine line, ILexem lexem, Color color)
        {
            Line = line;
            Lexem = lexem;
            Color = color;
        }

        public ILexemLine Line { get; private set; }
        public ILexem Lexem { get; private set; }
        public Color Color { get; set; }
    }

    public delegate void LexemDrawingEventHandler(object sender, LexemDrawingEventArgs e);

    /// <summary>Painting a line's custom bookmark in the indicator margin.</summary>
    public class BookmarkPaintEventArgs : EventArgs
    {
        public BookmarkPaintEventArgs(Graphics graphics, Rectangle clipRectangle)
        {
            Graphics = graphics;
            ClipRectangle = clipRectangle;
        }

        public Graphics Graphics { get; private set; }
        public Rectangle ClipRectangle { get; private set; }
    }

    public delegate void BookmarkPaintEventHandler(object sender, BookmarkPaintEventArgs e);

    /// <summary>Asks the owner for the tool tip of the text under the mouse (X, Y in control coordinates).</summary>
    public class UpdateTooltipEventArgs : EventArgs
    {
        public UpdateTooltipEventArgs(int x, int y)
        {
            X = x;
            Y = y;
            Text = string.Empty;
        }

        public int X { get; private set; }
        public int Y { get; private set; }
        public string Text { get; set; }
    }

    public delegate void UpdateTooltipEventHandler(object sender, UpdateTooltipEventArgs e);

    /// <summary>A selected range (one-based column X, line Y).</summary>
    public class Selection
    {
        internal Selection(Point top, Point bottom)
        {
            Top = top;
            Bottom = bottom;
        }

        public Point Top { get; private set; }
        public Point Bottom { get; private set; }
    }

    /// <summary>Builds and enables the context menu's items.</summary>
    public interface IContextMenuProvider
    {
        void SetContextMenuItemEnabled(string name, bool enabled);
        bool IsContextMenuItemEnabled(string name);
    }

    /// <summary>The edit control's context menu: its own items, then those added in FillMenuFirst.</summary>
    public class ContextMenuManager
    {
        private readonly EditControl control;
        private ContextMenuStrip menu;

        internal ContextMenuManager(EditControl control)
        {
            this.control = control;
        }

        public IContextMenuProvider ContextMenuProvider { get; set; }

        /// <summary>Raised while the menu is built, so its owner can add items.</summary>
        public event EventHandler FillMenuFirst;

        public void AddMenuItem(string text, EventHandler click)
        {
            if (menu != null)
                menu.Items.Add(text, null, click);
        }

        /// <summary>Builds the menu for the current position.</summary>
        public ContextMenuStrip BuildMenu()
        {
            menu = new ContextMenuStrip();
            if (FillMenuFirst != null)
                FillMenuFirst(this, EventArgs.Empty);
            if (menu.Items.Count > 0)
                menu.Items.Add(new ToolStripSeparator());
            AddStandard(Localization.Localizer.DEF_MENU_CUT, (s, e) => control.Cut());
            AddStandard(Localization.Localizer.DEF_MENU_COPY, (s, e) => control.Copy());
            AddStandard(Localization.Localizer.DEF_MENU_PASTE, (s, e) => control.Paste());
            return menu;
        }

        private void AddStandard(string name, EventHandler click)
        {
            ToolStripItem item = menu.Items.Add(name, null, click);
            item.Enabled = ContextMenuProvider == null || ContextMenuProvider.IsContextMenuItemEnabled(name);
        }
    }

    /// <summary>Key bindings of the edit control: keys bound to named commands.</summary>
    public class KeyBinder
    {
        private readonly Hashtable bindings = new Hashtable();

        internal KeyBinder()
        {
            bindings[Keys.Control | Keys.X] = "Edit.Cut";
            bindings[Keys.Control | Keys.C] = "Edit.Copy";
            bindings[Keys.Control | Keys.V] = "Edit.Paste";
            bindings[Keys.Control | Keys.Z] = "Edit.Undo";
            bindings[Keys.Control | Keys.Y] = "Edit.Redo";
            bindings[Keys.Control | Keys.Space] = "Edit.ContextChoice";
            bindings[Keys.Control | Keys.Shift | Keys.Space] = "Edit.ContextPrompt";
            bindings[Keys.Control | Keys.B] = "Build";
            bindings[Keys.Control | Keys.M] = "Messages";
            bindings[Keys.Control | Keys.N] = "File.New";
            bindings[Keys.Control | Keys.O] = "File.Open";
            bindings[Keys.Control | Keys.S] = "File.Save";
            bindings[Keys.Control | Keys.Shift | Keys.S] = "File.SaveAs";
            bindings[Keys.Control | Keys.Shift | Keys.W] = "File.SaveAll";
            bindings[Keys.Control | Keys.F2] = "Edit.Bookmarks.Toggle";
        }

        public void RemoveBinding(Keys keys)
        {
            bindings.Remove(keys);
        }

        public void BindToCommand(Keys keys, string command)
        {
            bindings[keys] = command;
        }

        /// <summary>The command bound to the keys, or null.</summary>
        public string GetCommand(Keys keys)
        {
            return (string)bindings[keys];
        }
    }

    /// <summary>A line's custom bookmark.</summary>
    internal class CustomBookmark : IBookmark
    {
        public CustomBookmark(int line, BookmarkPaintEventHandler painter)
        {
            Line = line;
            Painter = painter;
        }

        public int Line { get; private set; }
        public BookmarkPaintEventHandler Painter { get; private set; }
    }

    /// <summary>The text box of the edit control (see EditControl).</summary>
    public class FileEditControl : RichTextBox
    {
        public FileEditControl()
        {
            AcceptsTab = true;
            WordWrap = false;
            HideSelection = false;
            DetectUrls = false;
            ScrollBars = RichTextBoxScrollBars.Both;
            Font = new Font(FontFamily.GenericMonospace, 10);
        }

        /// <summary>Raised for each lexem before it is coloured.</summary>
        public event LexemDrawingEventHandler LexemDrawing;
        public event DragEventHandler BeforeDragDrop;
        public event EventHandler BeforeCut;
        public event EventHandler BeforePaste;
        public event EventHandler BeforeDelete;
        public event EventHandler BeforeUndo;
        public event EventHandler BeforeRedo;
        public event EventHandler BeforeDeleteAll;

        /// <summary>Types of dragged data the control takes.</summary>
        public ArrayList AcceptedDropTypes { get; set; }

        /// <summary>Width left of the text (the margins are drawn by the text box itself here).</summary>
        public int TextDrawOffset { get { return 0; } }

        public Point AutoScrollPosition { get { return Point.Empty; } }

        public bool ContextPromptVisible { get; internal set; }

        public Form ContextMenuOptionsForm { get; set; }

        internal Color RaiseLexemDrawing(ILexemLine line, ILexem lexem, Color color)
        {
            if (LexemDrawing == null)
                return color;
            LexemDrawingEventArgs e = new LexemDrawingEventArgs(line, lexem, color);
            LexemDrawing(this, e);
            return e.Color;
        }

        internal void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        internal void RaiseBeforeCut() { Raise(BeforeCut); }
        internal void RaiseBeforePaste() { Raise(BeforePaste); }
        internal void RaiseBeforeDelete() { Raise(BeforeDelete); }
        internal void RaiseBeforeUndo() { Raise(BeforeUndo); }
        internal void RaiseBeforeRedo() { Raise(BeforeRedo); }
        internal void RaiseBeforeDeleteAll() { Raise(BeforeDeleteAll); }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            drgevent.Effect = DragDropEffects.None;
            if (AcceptedDropTypes != null)
            {
                foreach (Type type in AcceptedDropTypes)
                {
                    if (drgevent.Data.GetDataPresent(type))
                        drgevent.Effect = DragDropEffects.Copy;
                }
            }
            if (drgevent.Data.GetDataPresent(DataFormats.Text))
                drgevent.Effect = DragDropEffects.Copy;
            base.OnDragEnter(drgevent);
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            if (BeforeDragDrop != null)
                BeforeDragDrop(this, drgevent);
            if (drgevent.Data.GetDataPresent(DataFormats.Text))
                SelectedText = (string)drgevent.Data.GetData(DataFormats.Text);
            base.OnDragDrop(drgevent);
        }
    }

    /// <summary>
    /// A code editor: the text box (EdtCode) with a language. Lines and columns are one-based; a position is a Point
    /// with the column as X and the line as Y.
    /// </summary>
    public class EditControl : UserControl
    {
        private readonly FileEditControl edtCode = new FileEditControl();
        private readonly Configurator configurator = new Configurator();
        private readonly KeyBinder keyBinder = new KeyBinder();
        private readonly ContextMenuManager contextMenuManager;
        private readonly ChoiceList contextChoice;
        private readonly LexemParser parser;
        private readonly ArrayList customBookmarks = new ArrayList();
        private readonly ArrayList underlines = new ArrayList();
        private readonly ToolTip toolTip = new ToolTip();
        private ConfigLanguage language;
        private Encoding encoding = Encoding.Default;
        private ContextPromptCollection promptList;
        private bool colouring;
        private bool colourPending;
        private bool insertMode = true;
        private Point lastPosition = new Point(1, 1);
        private bool lastCanUndo;
        private bool lastCanRedo;
        private bool hadSelection;
        private string lastToolTip;

        public EditControl()
        {
            contextMenuManager = new ContextMenuManager(this);
            contextChoice = new ChoiceList(this);
            parser = new LexemParser(() => edtCode.Lines.Length == 0 ? new[] { string.Empty } : edtCode.Lines);
            parser.Geometry = position =>
            {
                Point point = edtCode.GetPositionFromCharIndex(ToIndex(position));
                return new RectangleF(point.X, point.Y, edtCode.Font.Height / 2f, edtCode.Font.Height);
            };
            edtCode.Dock = DockStyle.Fill;
            // The options dialog of the context menu: the control's own until a caller sets another.
            edtCode.ContextMenuOptionsForm = new Syncfusion.Windows.Forms.Edit.Dialogs.Options.ControlOptions(this);
            Controls.Add(edtCode);

            edtCode.TextChanged += EdtCode_TextChanged;
            edtCode.SelectionChanged += EdtCode_SelectionChanged;
            edtCode.KeyDown += EdtCode_KeyDown;
            edtCode.KeyPress += EdtCode_KeyPress;
            edtCode.KeyUp += (s, e) => OnKeyUp(e);
            edtCode.MouseDown += EdtCode_MouseDown;
            edtCode.MouseMove += EdtCode_MouseMove;
            edtCode.DragDrop += (s, e) => OnDragDrop(e);
            edtCode.VisibleChanged += (s, e) => ColourIfPending();
            edtCode.HandleCreated += (s, e) => ColourIfPending();
        }

        public FileEditControl EdtCode { get { return edtCode; } }

        public Configurator Configurator { get { return configurator; } }

        /// <summary>The language applied by ApplyConfiguration.</summary>
        public IConfigLanguage Language { get { return language; } }

        public LexemParser Parser { get { return parser; } }

        public KeyBinder KeyBinder { get { return keyBinder; } }

        public ContextMenuManager ContextMenuManager { get { return contextMenuManager; } }

        public IContextChoiceController ContextChoiceController { get { return contextChoice; } }

        public ArrayList CustomBookmarks { get { return ArrayList.ReadOnly(customBookmarks); } }

        public bool ShowSelectionMargin { get; set; }
        public bool ShowIndicatorMargin { get; set; }
        public bool ShowHorizontalSplitters { get; set; }
        public bool ShowVerticalSplitters { get; set; }
        public bool ShowMarkers { get; set; }
        public bool ShowCollapse { get; set; }
        public bool AutoCompleteSingleLexem { get; set; }
        public TextParsingMode ParsingMode { get; set; }
        public bool UseXPStyle { get; set; }
        /// <summary>The control does not save its file itself when this is false.</summary>
        public bool SaveOnClose { get; set; }

        public bool WordWrap
        {
            get { return edtCode.WordWrap; }
            set { edtCode.WordWrap = value; }
        }

        public bool InsertMode { get { return insertMode; } }

        public event CancelEventHandler ContextChoiceBeforeOpen;
        public event ContextChoiceEventHandler ContextChoiceOpen;
        public event ContextChoiceTextInsertEventHandler ContextChoiceSelectedTextInsert;
        public event CancelEventHandler ContextPromptBeforeOpen;
        public event ContextPromptUpdateEventHandler ContextPromptOpen;
        public event ContextPromptUpdateEventHandler ContextPromptUpdate;
        public event UpdateTooltipEventHandler UpdateContextToolTip;
        /// <summary>Raised by the text box (EdtCode is the sender), as are SelectionChanged and CanUndoRedoChanged.</summary>
        public event EventHandler CursorPositionChanged;
        public event EventHandler CanUndoRedoChanged;
        public event EventHandler InsertModeChanged;
        public event EventHandler SelectionChanged;
        public event PrintHeadlineEventHandler PrintHeader;

        #region Language

        /// <summary>Uses the language of that name from the opened configuration.</summary>
        public void ApplyConfiguration(string languageName)
        {
            ConfigLanguage found = configurator[languageName];
            if (found == null)
                throw new ArgumentException("No language " + languageName + " in the configuration.");
            if (language != null)
                language.CachesReset -= Language_CachesReset;
            language = found;
            language.CachesReset += Language_CachesReset;
            parser.Language = language;
            Recolour();
        }

        private void Language_CachesReset(object sender, EventArgs e)
        {
            parser.Invalidate();
            Recolour();
        }

        #endregion

        #region Text and positions

        public override string Text
        {
            get { return edtCode.Text; }
            set
            {
                edtCode.Text = value ?? string.Empty;
                parser.Invalidate();
                Recolour();
            }
        }

        public string[] Lines { get { return edtCode.Lines.Length == 0 ? new[] { string.Empty } : edtCode.Lines; } }

        public int PhysicalLineCount { get { return Lines.Length; } }

        public int CurrentLine
        {
            get { return edtCode.GetLineFromCharIndex(edtCode.SelectionStart) + 1; }
        }

        public int CurrentColumn
        {
            get { return edtCode.SelectionStart - edtCode.GetFirstCharIndexFromLine(CurrentLine - 1) + 1; }
            set { GoTo(CurrentLine, value); }
        }

        public Point CurrentPosition
        {
            get { return new Point(CurrentColumn, CurrentLine); }
            set { GoTo(value.Y, value.X); }
        }

        public string CurrentLineText { get { return GetLineText(CurrentLine); } }

        public ILexemLine CurrentLineInstance { get { return GetLine(CurrentLine); } }

        public string SelectedText
        {
            get { return edtCode.SelectedText; }
        }

        /// <summary>The selected range, or null without a selection.</summary>
        public Selection Selection
        {
            get
            {
                if (edtCode.SelectionLength == 0)
                    return null;
                return new Selection(ToPosition(edtCode.SelectionStart), ToPosition(edtCode.SelectionStart + edtCode.SelectionLength));
            }
        }

        public string GetLineText(int line)
        {
            string[] lines = Lines;
            return line >= 1 && line <= lines.Length ? lines[line - 1] : string.Empty;
        }

        public ILexemLine GetLine(int line)
        {
            return parser.GetLine(line);
        }

        public ConfigStack GetCurrentStack()
        {
            ILexemLine line = CurrentLineInstance;
            return line == null ? new ConfigStack() : line.GetStackByColumn(CurrentColumn);
        }

        /// <summary>The word the cursor stands in or after.</summary>
        public string GetCurrentWord()
        {
            int column = GetCurrentWordColumn();
            string line = CurrentLineText;
            int end = column - 1;
            while (end < line.Length && IsWordChar(line[end]))
                end++;
            return line.Substring(column - 1, end - (column - 1));
        }

        /// <summary>The column the current word starts at.</summary>
        public int GetCurrentWordColumn()
        {
            string line = CurrentLineText;
            int start = Math.Min(CurrentColumn - 1, line.Length);
            while (start > 0 && IsWordChar(line[start - 1]))
                start--;
            return start + 1;
        }

        public void GoTo(int line)
        {
            GoTo(line, 1);
        }

        /// <summary>Moves the cursor to the line and column (kept inside the line).</summary>
        public void GoTo(int line, int column)
        {
            edtCode.SelectionStart = ToIndex(new Point(column, line));
            edtCode.SelectionLength = 0;
            edtCode.ScrollToCaret();
        }

        public void SelectionCancel()
        {
            edtCode.SelectionLength = 0;
        }

        public void InsertText(int line, int column, string text)
        {
            int index = ToIndex(new Point(column, line));
            edtCode.Select(index, 0);
            edtCode.SelectedText = text;
        }

        /// <summary>Deletes from start up to (not including) end.</summary>
        public void DeleteText(Point start, Point end)
        {
            int from = ToIndex(start);
            int to = ToIndex(end);
            if (to < from)
            {
                int swap = from;
                from = to;
                to = swap;
            }
            edtCode.Select(from, to - from);
            edtCode.SelectedText = string.Empty;
        }

        public void SetEncoding(Encoding encoding)
        {
            this.encoding = encoding;
        }

        /// <summary>Writes the text in the control's encoding (with its preamble).</summary>
        public void SaveToStream(Stream stream)
        {
            byte[] preamble = encoding.GetPreamble();
            stream.Write(preamble, 0, preamble.Length);
            byte[] bytes = encoding.GetBytes(Text);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Position (column, line) of the character at the point, or Empty outside the text.</summary>
        public Point PointToVirtualPosition(Point point)
        {
            return PointToVirtualPosition(point, false);
        }

        public Point PointToVirtualPosition(Point point, bool insideText)
        {
            int index = edtCode.GetCharIndexFromPosition(point);
            if (index < 0)
                return Point.Empty;
            Point position = ToPosition(index);
            if (insideText)
            {
                Point charPoint = edtCode.GetPositionFromCharIndex(index);
                if (point.Y < charPoint.Y || point.Y > charPoint.Y + edtCode.Font.Height)
                    return Point.Empty;
            }
            return position;
        }

        public Point PointToPhysicalPosition(Point point)
        {
            return PointToVirtualPosition(point);
        }

        internal Point ToPosition(int index)
        {
            int line = edtCode.GetLineFromCharIndex(index);
            int first = edtCode.GetFirstCharIndexFromLine(line);
            return new Point(index - first + 1, line + 1);
        }

        internal int ToIndex(Point position)
        {
            string[] lines = Lines;
            int line = Math.Max(1, Math.Min(position.Y, lines.Length));
            int first = edtCode.GetFirstCharIndexFromLine(line - 1);
            if (first < 0)
                return edtCode.TextLength;
            int column = Math.Max(1, Math.Min(position.X, lines[line - 1].Length + 1));
            return first + column - 1;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        #endregion

        #region Editing commands

        public bool CanUndo { get { return edtCode.CanUndo; } }

        public bool CanRedo { get { return edtCode.CanRedo; } }

        public void Undo()
        {
            edtCode.RaiseBeforeUndo();
            edtCode.Undo();
        }

        public void Redo()
        {
            edtCode.RaiseBeforeRedo();
            edtCode.Redo();
        }

        public void ResetUndoInfo()
        {
            edtCode.ClearUndo();
            RaiseUndoRedoChanged();
        }

        public void Cut()
        {
            edtCode.RaiseBeforeCut();
            edtCode.Cut();
        }

        public void Copy()
        {
            edtCode.Copy();
        }

        public void Paste()
        {
            edtCode.RaiseBeforePaste();
            edtCode.Paste();
        }

        public void CommentLine(int line)
        {
            string comment = CommentMark;
            InsertText(line, 1, comment);
        }

        public void UnCommentLine(int line)
        {
            string text = GetLineText(line);
            string comment = CommentMark;
            int at = text.IndexOf(comment, StringComparison.Ordinal);
            if (at >= 0 && text.Substring(0, at).Trim().Length == 0)
                DeleteText(new Point(at + 1, line), new Point(at + 1 + comment.Length, line));
        }

        public void CommentSelection()
        {
            ForSelectedLines(CommentLine);
        }

        public void UncommentSelection()
        {
            ForSelectedLines(UnCommentLine);
        }

        public void AddLeadingTabsToSelection()
        {
            ForSelectedLines(line => InsertText(line, 1, "\t"));
        }

        public void RemoveTabsFromSelection()
        {
            ForSelectedLines(line =>
            {
                if (GetLineText(line).StartsWith("\t"))
                    DeleteText(new Point(1, line), new Point(2, line));
            });
        }

        private string CommentMark
        {
            get { return language != null && !string.IsNullOrEmpty(language.StartComment) ? language.StartComment : "//"; }
        }

        private void ForSelectedLines(Action<int> action)
        {
            Selection selection = Selection;
            int first = selection == null ? CurrentLine : selection.Top.Y;
            int last = selection == null ? CurrentLine : selection.Bottom.Y;
            if (selection != null && selection.Bottom.X == 1 && last > first)
                last--;
            for (int line = first; line <= last; line++)
                action(line);
        }

        #endregion

        #region Bookmarks and underlines

        public void SetCustomBookmark(int line, BookmarkPaintEventHandler painter)
        {
            customBookmarks.Add(new CustomBookmark(line, painter));
            MarkLine(line, true);
        }

        public void RemoveCustomBookmark(int line, BookmarkPaintEventHandler painter)
        {
            for (int i = customBookmarks.Count - 1; i >= 0; i--)
            {
                if (((CustomBookmark)customBookmarks[i]).Line == line)
                    customBookmarks.RemoveAt(i);
            }
            MarkLine(line, false);
        }

        public ISnippetFormat RegisterUnderlineFormat(Color color, UnderlineStyle style, UnderlineWeight weight)
        {
            SnippetFormat format = new SnippetFormat("Underline");
            format.UnderlineColor = color;
            format.UnderlineStyle = style;
            format.UnderlineWeight = weight;
            return format;
        }

        /// <summary>Underlines the range (shown as the format's colour on a light background).</summary>
        public void SetUnderline(CoordinatePoint start, CoordinatePoint end, ISnippetFormat format)
        {
            underlines.Add(new object[] { start.ToPoint(), end.ToPoint(), format });
            Recolour();
        }

        public void RemoveUnderline(Point start, Point end)
        {
            underlines.Clear();
            Recolour();
        }

        /// <summary>Marks a bookmarked line with a light background.</summary>
        private void MarkLine(int line, bool marked)
        {
            if (line < 1 || line > PhysicalLineCount)
                return;
            RunColouring(() =>
            {
                edtCode.Select(ToIndex(new Point(1, line)), GetLineText(line).Length);
                edtCode.SelectionBackColor = marked ? Color.MistyRose : edtCode.BackColor;
            });
        }

        #endregion

        #region Colouring

        /// <summary>
        /// Colours every lexem by its format (and LexemDrawing), then the underlined ranges. As with painting, this
        /// happens only while the text box is shown; a hidden one is coloured when it is shown.
        /// </summary>
        private void Recolour()
        {
            colourPending = true;
            if (language == null || colouring || !edtCode.IsHandleCreated || !edtCode.Visible)
                return;
            colourPending = false;
            RunColouring(() =>
            {
                edtCode.SelectAll();
                edtCode.SelectionColor = edtCode.ForeColor;
                edtCode.SelectionBackColor = edtCode.BackColor;
                for (int line = 1; line <= PhysicalLineCount; line++)
                {
                    ILexemLine lexemLine = parser.GetLine(line);
                    if (lexemLine == null)
                        continue;
                    int first = ToIndex(new Point(1, line));
                    foreach (ILexem lexem in lexemLine.LineLexems)
                    {
                        if (lexem.Config.Type == FormatType.Whitespace)
                            continue;
                        Color color = edtCode.RaiseLexemDrawing(lexemLine, lexem, lexem.Config.Format.FontColor);
                        if (color == edtCode.ForeColor)
                            continue;
                        edtCode.Select(first + lexem.Column - 1, lexem.Length);
                        edtCode.SelectionColor = color;
                    }
                }
                foreach (object[] underline in underlines)
                {
                    int from = ToIndex((Point)underline[0]);
                    int to = ToIndex((Point)underline[1]);
                    if (to <= from)
                        continue;
                    edtCode.Select(from, to - from);
                    edtCode.SelectionBackColor = Color.MistyRose;
                    edtCode.SelectionColor = ((SnippetFormat)underline[2]).UnderlineColor;
                }
                foreach (CustomBookmark bookmark in customBookmarks)
                {
                    if (bookmark.Line < 1 || bookmark.Line > PhysicalLineCount)
                        continue;
                    edtCode.Select(ToIndex(new Point(1, bookmark.Line)), GetLineText(bookmark.Line).Length);
                    edtCode.SelectionBackColor = Color.MistyRose;
                }
            });
        }

        private void ColourIfPending()
        {
            if (colourPending)
                Recolour();
        }

        /// <summary>Runs a colouring step and puts the cursor and selection back; raises no events meanwhile.</summary>
        private void RunColouring(Action step)
        {
            int start = edtCode.SelectionStart;
            int length = edtCode.SelectionLength;
            colouring = true;
            try
            {
                step();
            }
            finally
            {
                edtCode.Select(start, length);
                colouring = false;
            }
        }

        #endregion

        #region Context choice and prompt

        /// <summary>Opens the completion list, filled by ContextChoiceOpen.</summary>
        public void ShowContextChoice()
        {
            if (ContextChoiceBeforeOpen != null)
            {
                CancelEventArgs cancel = new CancelEventArgs();
                ContextChoiceBeforeOpen(this, cancel);
                if (cancel.Cancel)
                    return;
            }
            contextChoice.Items.Clear();
            if (ContextChoiceOpen != null)
                ContextChoiceOpen(contextChoice);
            if (contextChoice.Items.Count > 0)
                contextChoice.Show(edtCode.GetPositionFromCharIndex(edtCode.SelectionStart));
        }

        public void CloseContextChoice()
        {
            contextChoice.Close();
        }

        /// <summary>Inserts the chosen entry in place of the word typed so far.</summary>
        internal void InsertChoice(ContextChoiceItem item)
        {
            ContextChoiceTextInsertEventArgs e = new ContextChoiceTextInsertEventArgs(item);
            if (ContextChoiceSelectedTextInsert != null)
                ContextChoiceSelectedTextInsert(contextChoice, e);
            int column = GetCurrentWordColumn();
            DeleteText(new Point(column, CurrentLine), CurrentPosition);
            InsertText(CurrentLine, column, e.PrefixText + item.Text + e.AppendedText);
            edtCode.Focus();
        }

        /// <summary>Opens the parameter hint, filled by ContextPromptOpen.</summary>
        public void ShowContextPrompt()
        {
            if (ContextPromptBeforeOpen != null)
            {
                CancelEventArgs cancel = new CancelEventArgs();
                ContextPromptBeforeOpen(this, cancel);
                if (cancel.Cancel)
                    return;
            }
            promptList = new ContextPromptCollection();
            ContextPromptUpdateEventArgs e = new ContextPromptUpdateEventArgs(promptList);
            if (ContextPromptOpen != null)
                ContextPromptOpen(this, e);
            if (e.CloseForm || promptList.Count == 0)
            {
                CloseContextPrompt();
                return;
            }
            edtCode.ContextPromptVisible = true;
            ShowPrompt();
        }

        public void CloseContextPrompt()
        {
            if (edtCode.ContextPromptVisible)
                toolTip.Hide(edtCode);
            edtCode.ContextPromptVisible = false;
            promptList = null;
        }

        public void CloseContextTooltip()
        {
            toolTip.Hide(edtCode);
            lastToolTip = null;
        }

        private void UpdatePrompt()
        {
            if (!edtCode.ContextPromptVisible || promptList == null)
                return;
            ContextPromptUpdateEventArgs e = new ContextPromptUpdateEventArgs(promptList);
            if (ContextPromptUpdate != null)
                ContextPromptUpdate(this, e);
            if (e.CloseForm || promptList.Count == 0)
                CloseContextPrompt();
            else
                ShowPrompt();
        }

        private void ShowPrompt()
        {
            ContextPromptItem item = promptList.SelectedItem ?? promptList[0];
            string text = item.Subject;
            if (item.BoldedItems.SelectedItem != null)
                text += "\n" + item.BoldedItems.SelectedItem.Text;
            Point caret = edtCode.GetPositionFromCharIndex(edtCode.SelectionStart);
            toolTip.Show(text, edtCode, caret.X, caret.Y + edtCode.Font.Height + 2);
        }

        #endregion

        #region Events of the text box

        private void EdtCode_TextChanged(object sender, EventArgs e)
        {
            if (colouring)
                return;
            parser.Invalidate();
            Recolour();
            OnTextChanged(e);
            UpdatePrompt();
            RaiseUndoRedoChanged();
        }

        private void EdtCode_SelectionChanged(object sender, EventArgs e)
        {
            if (colouring)
                return;
            Point position = CurrentPosition;
            if (position != lastPosition)
            {
                lastPosition = position;
                if (CursorPositionChanged != null)
                    CursorPositionChanged(edtCode, EventArgs.Empty);
            }
            bool hasSelection = edtCode.SelectionLength > 0;
            if (hasSelection || hadSelection)
            {
                hadSelection = hasSelection;
                if (SelectionChanged != null)
                    SelectionChanged(edtCode, EventArgs.Empty);
            }
        }

        private void RaiseUndoRedoChanged()
        {
            if (CanUndo != lastCanUndo || CanRedo != lastCanRedo)
            {
                lastCanUndo = CanUndo;
                lastCanRedo = CanRedo;
                if (CanUndoRedoChanged != null)
                    CanUndoRedoChanged(edtCode, EventArgs.Empty);
            }
        }

        private void EdtCode_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if (e.Handled)
                return;
            if (contextChoice.IsVisible && contextChoice.HandleKey(e))
                return;
            switch (e.KeyCode)
            {
                case Keys.Insert:
                    insertMode = !insertMode;
                    if (InsertModeChanged != null)
                        InsertModeChanged(this, EventArgs.Empty);
                    return;
                case Keys.Delete:
                    edtCode.RaiseBeforeDelete();
                    return;
                case Keys.Escape:
                    CloseContextChoice();
                    CloseContextPrompt();
                    return;
            }
            string command = keyBinder.GetCommand(e.KeyData);
            if (command == null)
                return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            switch (command)
            {
                case "Edit.Cut": Cut(); break;
                case "Edit.Copy": Copy(); break;
                case "Edit.Paste": Paste(); break;
                case "Edit.Undo": Undo(); break;
                case "Edit.Redo": Redo(); break;
                case "Edit.ContextChoice": ShowContextChoice(); break;
                case "Edit.ContextPrompt": ShowContextPrompt(); break;
                default: break;
            }
        }

        /// <summary>A typed lexem that drops the completion list or the hint opens it.</summary>
        private void EdtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar))
                return;
            BeginInvokeIfCreated(() =>
            {
                ILexemLine line = CurrentLineInstance;
                ILexem lexem = line == null ? null : line.FindLexemByColumn(CurrentColumn - 1);
                if (lexem == null || lexem.Column + lexem.Length != CurrentColumn)
                    return;
                if (lexem.Config.DropContextChoiceList)
                    ShowContextChoice();
                else if (lexem.Config.DropContextPrompt)
                    ShowContextPrompt();
            });
        }

        private void BeginInvokeIfCreated(Action action)
        {
            if (IsHandleCreated)
                BeginInvoke(action);
            else
                action();
        }

        private void EdtCode_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
            if (e.Button == MouseButtons.Right)
                contextMenuManager.BuildMenu().Show(edtCode, e.Location);
        }

        private void EdtCode_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e);
            if (UpdateContextToolTip == null)
                return;
            UpdateTooltipEventArgs args = new UpdateTooltipEventArgs(e.X, e.Y);
            UpdateContextToolTip(this, args);
            if (string.IsNullOrEmpty(args.Text))
            {
                if (lastToolTip != null)
                    CloseContextTooltip();
            }
            else if (args.Text != lastToolTip)
            {
                lastToolTip = args.Text;
                toolTip.Show(args.Text, edtCode, e.X + 12, e.Y + 16);
            }
        }

        #endregion

        /// <summary>Prints the text, asking PrintHeader for each page's headline.</summary>
        public PrintHeadlineEventArgs GetPrintHeadline(int pageNumber)
        {
            PrintHeadlineEventArgs e = new PrintHeadlineEventArgs(pageNumber);
            if (PrintHeader != null)
                PrintHeader(this, e);
            return e;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                contextChoice.Close();
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>The completion list: a list box shown below the cursor.</summary>
        private sealed class ChoiceList : IContextChoiceController
        {
            private readonly EditControl owner;
            private readonly ContextChoiceItemCollection items = new ContextChoiceItemCollection();
            private readonly ArrayList images = new ArrayList();
            private ListBox list;

            public ChoiceList(EditControl owner)
            {
                this.owner = owner;
            }

            public ContextChoiceItemCollection Items { get { return items; } }

            public bool IsVisible { get { return list != null && list.Visible; } }

            public INamedImage AddImage(string name, Image image, Color transparentColor)
            {
                NamedImage named = new NamedImage(name, image, images.Count);
                images.Add(named);
                return named;
            }

            public void Show(Point location)
            {
                Close();
                list = new ListBox();
                list.IntegralHeight = false;
                foreach (ContextChoiceItem item in items)
                    list.Items.Add(item);
                list.SelectedIndex = 0;
                list.Width = 220;
                list.Height = Math.Min(10, items.Count) * list.ItemHeight + 4;
                list.Location = new Point(location.X, location.Y + owner.edtCode.Font.Height + 2);
                list.DoubleClick += (s, e) => Choose();
                owner.edtCode.Controls.Add(list);
                list.BringToFront();
            }

            public bool HandleKey(KeyEventArgs e)
            {
                switch (e.KeyCode)
                {
                    case Keys.Down:
                        if (list.SelectedIndex < list.Items.Count - 1)
                            list.SelectedIndex++;
                        break;
                    case Keys.Up:
                        if (list.SelectedIndex > 0)
                            list.SelectedIndex--;
                        break;
                    case Keys.Enter:
                    case Keys.Tab:
                        Choose();
                        break;
                    case Keys.Escape:
                        Close();
                        break;
                    default:
                        return false;
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
                return true;
            }

            private void Choose()
            {
                ContextChoiceItem item = list.SelectedItem as ContextChoiceItem;
                Close();
                if (item != null)
                    owner.InsertChoice(item);
            }

            public void Close()
            {
                if (list == null)
                    return;
                if (list.Parent != null)
                    list.Parent.Controls.Remove(list);
                list.Dispose();
                list = null;
            }
        }

        private sealed class NamedImage : INamedImage
        {
            public NamedImage(string name, Image image, int index)
            {
                Name = name;
                Image = image;
                Index = index;
            }

            public string Name { get; private set; }
            public Image Image { get; private set; }
            public int Index { get; private set; }
        }
    }
}
