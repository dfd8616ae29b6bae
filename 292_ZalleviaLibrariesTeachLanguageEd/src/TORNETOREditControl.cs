/*
 * Extends a Syncfusion EditControl for the editor. It prepares ProposalNode snippets for drag and
 * drop, placing the cursor by the $$nl$$ and $$cp$$ markers and copying the current line's
 * indentation. Before a cut, paste, delete, undo, redo, delete-all or drop, it raises
 * BeforeTextChangingContextMenuCommands. BeforeDragDrop rewrites the dragged data and stores the
 * cursor target in DropCursorLocation, which reads (-1,-1) when the last drop carried no proposal.
 * UpdateLanguage rebuilds the options dialog when the UI language changes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Localization;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
	public class TORNETOREditControl : Syncfusion.Windows.Forms.Edit.EditControl
	{
		private string contextMenuOptionsCulture;
		private Editor editor;

		public TORNETOREditControl(Editor editor)
		{
			this.editor = editor;

			// Every text-changing command of the inner control is routed to the one event, so its
			// subscribers hear of a change before it happens.
			this.EdtCode.DragDrop += new DragEventHandler(EdtCode_DragDrop);
			this.EdtCode.BeforeDragDrop += new DragEventHandler(this.BeforeDragDrop);
			this.EdtCode.BeforeCut += new EventHandler(EdtCode_BeforeCut);
			this.EdtCode.BeforePaste += new EventHandler(EdtCode_BeforePaste);
			this.EdtCode.BeforeDelete += new EventHandler(EdtCode_BeforeDelete);
			this.EdtCode.BeforeUndo += new EventHandler(this.BeforeTextChangingContextMenuCommandsHandler);
			this.EdtCode.BeforeRedo += new EventHandler(this.BeforeTextChangingContextMenuCommandsHandler);
			this.EdtCode.BeforeDeleteAll += new EventHandler(this.BeforeTextChangingContextMenuCommandsHandler);

			// Only ProposalNode data is accepted as a drop on the inner control.
			ArrayList dropTypes = new ArrayList(1);
			dropTypes.Add(typeof(ProposalNode));
			this.EdtCode.AcceptedDropTypes = dropTypes;
		}

		public int TextDrawOffset {
			get {
				return EdtCode.TextDrawOffset;
			}
		}
		public int VerticalScrollPosition {
			get {
				return EdtCode.AutoScrollPosition.Y;
			}
		}
		public bool isEdtCodeAvailable {
			get {
				return EdtCode != null;
			}
		}
		public bool ContextPromptVisible {
			get {
				return EdtCode.ContextPromptVisible;
			}
		}
		public Point DropCursorLocation {
			get {
				return dropCursorLocation;
			}
		}

		public bool IsFileEditControlEqualToInternalControl(Syncfusion.Windows.Forms.Edit.FileEditControl control) {
			return control.Equals(EdtCode);
		}

		private EventHandler beforeTextChangingContextMenuCommands;
		public event EventHandler BeforeTextChangingContextMenuCommands {
			// Synchronized locks the instance while the delegate is combined or removed.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				beforeTextChangingContextMenuCommands = (EventHandler)
					System.Delegate.Combine(beforeTextChangingContextMenuCommands, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				beforeTextChangingContextMenuCommands = (EventHandler)
					System.Delegate.Remove(beforeTextChangingContextMenuCommands, value);
			}
		}


		public void UpdateLanguage() {
			Localizer.UpdateCulture();
			// The options form is rebuilt only on the first call or when the two-letter UI
			// language differs from the last one seen, and the old form is disposed first.
			if (contextMenuOptionsCulture == null || !System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.Equals(contextMenuOptionsCulture)) {
				contextMenuOptionsCulture = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;

				EdtCode.ContextMenuOptionsForm.Dispose();
				EdtCode.ContextMenuOptionsForm = new Syncfusion.Windows.Forms.Edit.Dialogs.Options.ControlOptions(this);
			}
		}

		/// <summary>
		/// (-1,-1) means no prepared proposal drop is pending.
		/// </summary>
		private Point dropCursorLocation = new Point(-1, -1);
		/// <summary>
		/// Turns a snippet into the text to insert at the cursor and returns the 1-based column and
		/// line where the cursor should land. A $$nl$$ at the start or end adds a line break only
		/// if the current line has non-blank text on that side, and $$cp$$ marks the cursor.
		/// </summary>
		public Point PrepareDragDropText(ref string text) {
			Point pasteCursorLocation;

			// This is the 0-based index of the cursor within the current line, and it splits the
			// line into the text before and after.
			int offset = CurrentColumn - 1;

			int lines = 0;
			int leadingTabs = 0;
			int leadingSpaces = 0;
			string indentation = string.Empty;
			string prefixBreaks = string.Empty;
			string beforeText;
			string afterText;
			string postfixBreaks = string.Empty;

			beforeText = CurrentLineText.Substring(0, offset);
			afterText = CurrentLineText.Substring(offset, CurrentLineText.Length - offset);

			// On the first line no indentation is carried into the snippet.
			if (CurrentLine > 1) {
				if (CurrentLineText.Length > 0) {
					editor.CalcLeadingSpaces(CurrentLineText, out leadingTabs, out leadingSpaces);

					for (int i = 0; i < leadingTabs; i++) {
						indentation += "\t";
					}

					for (int i = 0; i < leadingSpaces; i++) {
						indentation += " ";
					}
				}
			}

			if (text.StartsWith("$$nl$$")) {
				if (beforeText.Trim().Length > 0) {
					prefixBreaks = "\n";
					lines += 1;
				}
			}
			if (text.EndsWith("$$nl$$")) {
				if (afterText.Trim().Length > 0) {
					postfixBreaks = "\n";
				}
			}
			text = text.Replace("$$nl$$", string.Empty);


			int cpIndex = text.IndexOf("$$cp$$");
			// A $$cp$$ anywhere in the snippet, including index 0, marks the cursor.
			if (cpIndex >= 0) {
				string beforeCPText = text.Substring(0, cpIndex);
				// The marker is six characters long. The prefix and postfix breaks are added after
				// beforeCPText is taken, so they are not counted in it.
				text = prefixBreaks + text.Remove(cpIndex, 6) + postfixBreaks;

				int searchIndex = 0;
				int lastbreak = 0;
				for (searchIndex = 0; searchIndex < beforeCPText.Length; searchIndex++) {
					if (beforeCPText[searchIndex] == '\n') {
						lines += 1;
						lastbreak = searchIndex;
					}
				}
				// The column becomes the distance from the last line break before the marker, plus
				// the indentation that line will get, or plus the current column on the same line.
				cpIndex -= lastbreak;

				// Example: cursor at column 5 (offset 4) and snippet foo($$cp$$. cpIndex is 4 and
				// there are no breaks, so it becomes 8, and the cursor lands at column 9, right
				// after the inserted foo(.
				if (lines == 0) {
					cpIndex += offset;
				} else {
					// Any break before the marker, a leading $$nl$$ one included, moves the cursor
					// to a later line, and that line starts with the copied indentation.
					cpIndex += leadingTabs + leadingSpaces;
				}
				pasteCursorLocation = new Point(cpIndex + 1, CurrentLine + lines);
			} else {
				int lastbreak = 0;
				for (int index = 0; index < text.Length; index++) {
					if (text[index] == '\n') {
						lines += 1;
						lastbreak = index;
					}
				}

				int cpLeft;
				// Without a marker the cursor goes to the end of the snippet; for example, column
				// 5 and foo() give column 10.
				if(lines==0){
					cpLeft = CurrentColumn + text.Length; //No new lines
				}
				else{
					cpLeft = text.Length-lastbreak + leadingTabs + leadingSpaces + 1;
				}

				text = prefixBreaks + text + postfixBreaks;
				pasteCursorLocation = new Point(cpLeft, CurrentLine + lines);
			}
			
			// Done last so that the prefix and postfix breaks and the breaks inside the snippet
			// all get the current line's indentation.
			text = text.Replace("\n", "\n" + indentation);
			return pasteCursorLocation;
		}
		
		
		private void BeforeDragDrop(object sender, DragEventArgs drgevent) {
			if (this.beforeTextChangingContextMenuCommands != null) {
				beforeTextChangingContextMenuCommands(this, new EventArgs());
			}

			IDataObject data = drgevent.Data;
			if (data != null && data.GetDataPresent(typeof(ProposalNode))) {

				ProposalNode node = (ProposalNode)data.GetData(typeof(ProposalNode));
				string dropText = node.CodeString;

				dropCursorLocation = this.PrepareDragDropText(ref dropText);
				
				// The drop then inserts the prepared text instead of the raw CodeString.
				drgevent.Data.SetData(dropText);
			} else dropCursorLocation = new Point(-1,-1);
		}
		
		
		private void BeforeTextChangingContextMenuCommandsHandler(object sender, EventArgs ea) {
			if (this.beforeTextChangingContextMenuCommands != null) {
				beforeTextChangingContextMenuCommands(this, ea);
			}
		}
		private void EdtCode_DragDrop(object sender, DragEventArgs e) {
			if (this.beforeTextChangingContextMenuCommands != null) {
				beforeTextChangingContextMenuCommands(this, new EventArgs());
			}
		}
		private void EdtCode_BeforeCut(object sender, EventArgs e) {
			// A cut with nothing selected changes no text, so no event is raised.
			if (this.SelectedText != null && this.SelectedText.Length > 0) {
				if (this.beforeTextChangingContextMenuCommands != null) {
					beforeTextChangingContextMenuCommands(this, new EventArgs());
				}
			}
		}
		private void EdtCode_BeforePaste(object sender, EventArgs e) {
			try {
				System.Windows.Forms.IDataObject dataObject = System.Windows.Forms.Clipboard.GetDataObject();
				// Only non-empty clipboard text counts as a change. Clipboard access can throw,
				// and any exception is discarded so none leaves this handler.
				if (dataObject.GetDataPresent(System.Windows.Forms.DataFormats.Text) && System.Windows.Forms.Clipboard.GetDataObject().GetData(System.Windows.Forms.DataFormats.Text).ToString().Length > 0) {
					if (this.beforeTextChangingContextMenuCommands != null) {
						beforeTextChangingContextMenuCommands(this, new EventArgs());
					}
				}
			} catch (Exception) {
			}
		}
		private void EdtCode_BeforeDelete(object sender, EventArgs e) {
			// A column one past the line length is the position after the last character of the
			// text.
			if (this.CurrentLine == this.Lines.Length && this.CurrentColumn == this.CurrentLineText.Length+1) {
				//Letzte Zeile letzte Spalte -> kein Delte
			}
			else if (this.beforeTextChangingContextMenuCommands != null) {
				beforeTextChangingContextMenuCommands(this, new EventArgs());
			}
		}
	}
}
