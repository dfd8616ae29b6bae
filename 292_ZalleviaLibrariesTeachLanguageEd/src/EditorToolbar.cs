/*
 * Keeps a row of editor action buttons enabled or disabled to match the current element's state
 * machine and the clipboard, and routes clicks either to the active edit control, to the editor,
 * or to the Undo, Redo, Back and Forward events for subscribers. The constructor puts the
 * control's window into the Win32 clipboard viewer chain, so WndProc hears of clipboard changes,
 * recomputes whether text can be pasted and passes each message on down the chain;
 * OnHandleDestroyed takes the window out again. UpdateToolbar only acts when its sender equals
 * ActiveStateMachine, and setting Editor fills the translated tooltips.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;
	
namespace Zallevia.Libraries.TeachLanguageEditor.Editor{
	/// <summary>
	/// The EditorToolbar holds the buttons for the actions which can be called by the user in the Editor,
	/// e.g. clipboard, undo/redo, navigation, indenting, commenting and word wrap.
	/// It also watches the clipboard to decide whether pasting is possible.
	/// </summary>
	public class EditorToolbar : System.Windows.Forms.UserControl {
        #region VariablenUndKonstanten
        /// <summary>
        /// Every button starts disabled in InitializeComponent and is only enabled later by
        /// UpdateToolbar or, for paste, by CheckClipboardContent.
        /// </summary>
        private System.Windows.Forms.Button btnCut;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnPaste;
        private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnRedo;
        private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnForward;
		private System.Windows.Forms.Button btnIndent;
		private System.Windows.Forms.Button btnUnindent;
		private System.Windows.Forms.Button btnComment;
		private System.Windows.Forms.Button btnUncomment;
		private System.Windows.Forms.Button btnContextChoice;
		private System.Windows.Forms.Button btnContextPrompt;
		private System.Windows.Forms.Button btnJumpError;
		/// <summary>
		/// A CheckBox drawn as a button, so it can stay pressed; its Checked value is synced from
		/// the state machine's WordWrapOn.
		/// </summary>
		private System.Windows.Forms.CheckBox btnWordwrap;
		/// <summary>
		/// Null until the Editor property is set, so the handlers that reach CurrentElement through
		/// it check it for null first.
		/// </summary>
		private Editor editor;
		private System.Windows.Forms.ToolTip buttonToolTip;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
		
		/// <summary>
		/// Handle of the next window in the clipboard viewer chain, returned by SetClipboardViewer;
		/// clipboard messages are forwarded to it, and it is replaced when WM_CHANGECBCHAIN reports
		/// that this window left the chain.
		/// </summary>
		IntPtr m_NextClipboardViewer;
		/// <summary>
		/// Used only as the filter in UpdateToolbar; the toolbar never assigns it itself.
		/// </summary>
		EditorStateMachine activeStateMachine;
		/// <summary>
		/// Starts false, so paste stays off until a WM_DRAWCLIPBOARD message has been handled; it
		/// is combined with the state machine's PasteEnabled wherever the paste button is set.
		/// </summary>
		private bool textPastable = false; // clipboard contents can be pasted
		#endregion VariablenUndKonstanten

		#region eventHandling
		public delegate void ToolBarUpdateHandler(object sender, EventArgs e);

		/// <summary>
		/// Raised by the matching buttons; the toolbar does nothing else for these actions, and a
		/// click with no subscriber has no effect.
		/// </summary>
		internal event MethodInvoker Undo;
		internal event MethodInvoker Redo;
		internal event MethodInvoker Back;
		internal event MethodInvoker Forward;
		#endregion eventHandling
		
		#region Konstruktoren
		/// <summary>
		/// Reading this.Handle in the constructor forces the window handle to be created, which
		/// SetClipboardViewer needs. Every button's GotFocus is wired to btn_GotFocus so that focus
		/// goes back to the edit text.
		/// </summary>
		public EditorToolbar(){
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
						
			// Beim Wechsel des Context soll der Cursor im Editorfenster sein, daher der Aufruf von GotFocus
			btnCut.GotFocus += new EventHandler(btn_GotFocus);
			btnCopy.GotFocus += new EventHandler(btn_GotFocus);
			btnPaste.GotFocus += new EventHandler(btn_GotFocus);
			btnUndo.GotFocus += new EventHandler(btn_GotFocus);
			btnRedo.GotFocus += new EventHandler(btn_GotFocus);
			btnBack.GotFocus += new EventHandler(btn_GotFocus);
			btnForward.GotFocus += new EventHandler(btn_GotFocus);
			btnIndent.GotFocus += new EventHandler(btn_GotFocus);
			btnUnindent.GotFocus += new EventHandler(btn_GotFocus);
			btnUncomment.GotFocus += new EventHandler(btn_GotFocus);
			btnComment.GotFocus += new EventHandler(btn_GotFocus);
			btnContextChoice.GotFocus += new EventHandler(btn_GotFocus);
			btnContextPrompt.GotFocus += new EventHandler(btn_GotFocus);
			btnJumpError.GotFocus += new EventHandler(btn_GotFocus);
			btnWordwrap.GotFocus += new EventHandler(btn_GotFocus);
			
			//registrieren an der ClipboardChain; WndProc wird bei Veraenderung dieser Kette aufgerufen			
			m_NextClipboardViewer = WinAPI.SetClipboardViewer(this.Handle);
		}
		#endregion Konstruktoren
		
		#region property
		/// <summary>
		/// Setting a non-null editor rebuilds all tooltips at once; setting null leaves the old
		/// tooltips in place.
		/// </summary>
		public Editor Editor {
			get { return editor; }
			set {editor = value; UpdateLanguage(); }
		}
		public EditorStateMachine ActiveStateMachine {
			get { return activeStateMachine; }
			set {activeStateMachine = value; }
		}
		#endregion property

		#region WindowsForms-Designer
		/// <summary>
		/// Buttons are 24 px wide. Within a pair the step is 23 px, so neighbours overlap by one
		/// pixel, while between pairs the step is 25 px (e.g. Paste at 46 to Undo at 71), leaving a
		/// one-pixel gap. Images are loaded from resources keyed by name plus ".Image".
		/// </summary>
		private void InitializeComponent(){
			this.components = new System.ComponentModel.Container();
			//Toolbar control
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EditorToolbar));
			this.btnCut = new System.Windows.Forms.Button();
			this.btnCopy = new System.Windows.Forms.Button();
			this.btnPaste = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnRedo = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnForward = new System.Windows.Forms.Button();
			this.btnIndent = new System.Windows.Forms.Button();
			this.btnUnindent = new System.Windows.Forms.Button();
			this.btnComment = new System.Windows.Forms.Button();
			this.btnUncomment = new System.Windows.Forms.Button();
			this.btnContextChoice = new System.Windows.Forms.Button();
			this.btnContextPrompt = new System.Windows.Forms.Button();
			this.btnJumpError = new System.Windows.Forms.Button();
			this.btnWordwrap = new System.Windows.Forms.CheckBox();
			this.buttonToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			
			// 
			// btnCut
			// 
			this.btnCut.Enabled = false;
			this.btnCut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCut.Image = ((System.Drawing.Image)(resources.GetObject("btnCut.Image")));
			this.btnCut.Location = new System.Drawing.Point(0, 0);
			this.btnCut.Name = "btnCut";
			this.btnCut.Size = new System.Drawing.Size(24, 22);
			this.btnCut.TabIndex = 1;
			this.btnCut.Click += new System.EventHandler(this.btnCut_Click);
			// 
			// btnCopy
			// 
			this.btnCopy.Enabled = false;
			this.btnCopy.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
			this.btnCopy.Location = new System.Drawing.Point(23, 0);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(24, 22);
			this.btnCopy.TabIndex = 2;
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// btnPaste
			// 
			this.btnPaste.Enabled = false;
			this.btnPaste.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnPaste.Image")));
			this.btnPaste.Location = new System.Drawing.Point(46, 0);
			this.btnPaste.Name = "btnPaste";
			this.btnPaste.Size = new System.Drawing.Size(24, 22);
			this.btnPaste.TabIndex = 3;
			this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
			// 
			// btnUndo
			// 
			this.btnUndo.Enabled = false;
			this.btnUndo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.Location = new System.Drawing.Point(71, 0);
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.Size = new System.Drawing.Size(24, 22);
			this.btnUndo.TabIndex = 4;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnRedo
			// 
			this.btnRedo.Enabled = false;
			this.btnRedo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnRedo.Image = ((System.Drawing.Image)(resources.GetObject("btnRedo.Image")));
			this.btnRedo.Location = new System.Drawing.Point(94, 0);
			this.btnRedo.Name = "btnRedo";
			this.btnRedo.Size = new System.Drawing.Size(24, 22);
			this.btnRedo.TabIndex = 5;
			this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
			// 
			// btnBack
			// 
			this.btnBack.Enabled = false;
			this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
			this.btnBack.Location = new System.Drawing.Point(119, 0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(24, 22);
			this.btnBack.TabIndex = 6;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnForward
			// 
			this.btnForward.Enabled = false;
			this.btnForward.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnForward.Image = ((System.Drawing.Image)(resources.GetObject("btnForward.Image")));
			this.btnForward.Location = new System.Drawing.Point(142, 0);
			this.btnForward.Name = "btnForward";
			this.btnForward.Size = new System.Drawing.Size(24, 22);
			this.btnForward.TabIndex = 7;
			this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
			// 
			// btnIndent
			// 
			this.btnIndent.Enabled = false;
			this.btnIndent.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnIndent.Image = ((System.Drawing.Image)(resources.GetObject("btnIndent.Image")));
			this.btnIndent.Location = new System.Drawing.Point(190, 0);
			this.btnIndent.Name = "btnIndent";
			this.btnIndent.Size = new System.Drawing.Size(24, 22);
			this.btnIndent.TabIndex = 9;
			this.btnIndent.Click += new System.EventHandler(this.btnIndent_Click);
			// 
			// btnUnindent
			// 
			this.btnUnindent.Enabled = false;
			this.btnUnindent.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnUnindent.Image = ((System.Drawing.Image)(resources.GetObject("btnUnindent.Image")));
			this.btnUnindent.Location = new System.Drawing.Point(167, 0);
			this.btnUnindent.Name = "btnUnindent";
			this.btnUnindent.Size = new System.Drawing.Size(24, 22);
			this.btnUnindent.TabIndex = 8;
			this.btnUnindent.Click += new System.EventHandler(this.BtnUnindent_Click);
			// 
			// btnComment
			// 
			this.btnComment.Enabled = false;
			this.btnComment.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnComment.Image = ((System.Drawing.Image)(resources.GetObject("btnComment.Image")));
			this.btnComment.Location = new System.Drawing.Point(215, 0);
			this.btnComment.Name = "btnComment";
			this.btnComment.Size = new System.Drawing.Size(24, 22);
			this.btnComment.TabIndex = 10;
			this.btnComment.Click += new System.EventHandler(this.btnComment_Click);
			// 
			// btnUncomment
			// 
			this.btnUncomment.Enabled = false;
			this.btnUncomment.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnUncomment.Image = ((System.Drawing.Image)(resources.GetObject("btnUncomment.Image")));
			this.btnUncomment.Location = new System.Drawing.Point(238, 0);
			this.btnUncomment.Name = "btnUncomment";
			this.btnUncomment.Size = new System.Drawing.Size(24, 22);
			this.btnUncomment.TabIndex = 11;
			this.btnUncomment.Click += new System.EventHandler(this.btnUncomment_Click);
			// 
			// btnContextChoice
			// 
			this.btnContextChoice.Enabled = false;
			this.btnContextChoice.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnContextChoice.Image = ((System.Drawing.Image)(resources.GetObject("btnContextChoice.Image")));
			this.btnContextChoice.Location = new System.Drawing.Point(263, 0);
			this.btnContextChoice.Name = "btnContextChoice";
			this.btnContextChoice.Size = new System.Drawing.Size(24, 22);
			this.btnContextChoice.TabIndex = 12;
			this.btnContextChoice.Click += new System.EventHandler(this.btnContextChoice_Click);
			// 
			// btnContextPrompt
			// 
			this.btnContextPrompt.Enabled = false;
			this.btnContextPrompt.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnContextPrompt.Image = ((System.Drawing.Image)(resources.GetObject("btnContextPrompt.Image")));
			this.btnContextPrompt.Location = new System.Drawing.Point(286, 0);
			this.btnContextPrompt.Name = "btnContextPrompt";
			this.btnContextPrompt.Size = new System.Drawing.Size(24, 22);
			this.btnContextPrompt.TabIndex = 13;
			this.btnContextPrompt.Click += new System.EventHandler(this.btnContextPrompt_Click);
			// 
			// btnJumpError
			// 
			this.btnJumpError.Enabled = false;
			this.btnJumpError.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnJumpError.Image = ((System.Drawing.Image)(resources.GetObject("btnJumpError.Image")));
			this.btnJumpError.Location = new System.Drawing.Point(311, 0);
			this.btnJumpError.Name = "btnJumpError";
			this.btnJumpError.Size = new System.Drawing.Size(24, 22);
			this.btnJumpError.TabIndex = 14;
			this.btnJumpError.Click += new System.EventHandler(this.btnJumpError_Click);
			// 
			// btnWordwrap
			// 
			this.btnWordwrap.Appearance = System.Windows.Forms.Appearance.Button;
			this.btnWordwrap.Enabled = false;
			this.btnWordwrap.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnWordwrap.Image = ((System.Drawing.Image)(resources.GetObject("btnWordwrap.Image")));
			this.btnWordwrap.Location = new System.Drawing.Point(336, 0);
			this.btnWordwrap.Name = "btnWordwrap";
			this.btnWordwrap.Size = new System.Drawing.Size(24, 22);
			this.btnWordwrap.TabIndex = 15;
			this.btnWordwrap.Click += new System.EventHandler(this.btnWordwrap_Click);

			// 
			// EditorToolbar
			// 
			this.Controls.Add(this.btnJumpError);
			this.Controls.Add(this.btnComment);
			this.Controls.Add(this.btnUncomment);
			this.Controls.Add(this.btnIndent);
			this.Controls.Add(this.btnUnindent);
			this.Controls.Add(this.btnForward);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnRedo);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnPaste);
			this.Controls.Add(this.btnCopy);
			this.Controls.Add(this.btnCut);
			this.Controls.Add(this.btnWordwrap);
			this.Controls.Add(this.btnContextPrompt);
			this.Controls.Add(this.btnContextChoice);
			this.Name = "EditorToolbar";
			this.Size = new System.Drawing.Size(600, 22);
			this.ResumeLayout(false);
		}
		#endregion WindowsForms-Designer

		#region WindowProzess
		protected override void WndProc(ref Message m) {//Aufruf wenn Fenster-Events geschehen
			const int WM_DRAWCLIPBOARD = 0x308;
			const int WM_CHANGECBCHAIN = 0x30D;
		
			switch (m.Msg){
				// The clipboard changed: pasting is recomputed, then the message is passed on so
				// the later viewers in the chain are notified as well.
				case WM_DRAWCLIPBOARD: //Inhalt der Zwischenablage hat sich veraendert
					CheckClipboardContent();
					//WM_DRAWCLIPBOARD Nachricht an das naechste Fenster in der Clipboardchain senden
					WinAPI.SendMessage(m_NextClipboardViewer, m.Msg, m.WParam, m.LParam);
					break;

				case WM_CHANGECBCHAIN: //Meldung von ChangeClipboardChain
					// WParam is the window leaving the chain and LParam is its successor; if the
					// leaving window is this one's next viewer, the successor becomes the new next
					// viewer.
					if (m.WParam == m_NextClipboardViewer)
						// The window being removed is the next window; 
						// update the next window with the next window's handle. 
						m_NextClipboardViewer = m.LParam;
					else
						// The removed window is not the next window. 
						// Pass the message to the next window. 
						WinAPI.SendMessage(m_NextClipboardViewer, m.Msg, m.WParam, m.LParam);				
					break;
					
				// The two clipboard messages are handled here and never reach base; all other
				// messages go to base so that normal control behaviour is kept.
				default:
					base.WndProc (ref m);
					break;
			}
		}
		#endregion WindowProzess
		/// <summary>
		/// Runs while the handle is still valid; passing this window's own successor lets the chain
		/// link past it.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e){
			//aus der Clipboardchain entfernen, solange das Handle noch gilt
			WinAPI.ChangeClipboardChain(this.Handle, m_NextClipboardViewer);
			base.OnHandleDestroyed(e);
		}

		/// <summary>
		/// components owns the ToolTip, so disposing it releases the tooltip as well.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Check wether clipboard contains text pastable in editor or not.
		/// </summary>
		private void CheckClipboardContent(){
			// Reset first, so that an exception swallowed below leaves pasting off.
			textPastable = false; 			// clipboard contents can not be pasted
			try{
				// Get IDataObject from clipboard and 
				// check wether clipboard contents can be pasted in editor or not.
				IDataObject iData = Clipboard.GetDataObject();
				// For example, an image-only clipboard fails GetDataPresent, and an empty string
				// has length 0; both leave textPastable false.
				if (iData.GetDataPresent(DataFormats.Text) && Clipboard.GetDataObject().GetData(DataFormats.Text).ToString().Length > 0) {
					//Inhalt der Zwischenablage ist normaler Text, dessen Laenge > 0 ist.
					textPastable = true; // clipboard contens can be pasted
				}
			} catch (System.Exception) {}
			// Update the enabling state of the paste button
			if (editor != null && editor.CurrentElement != null){
				// With no editor or current element this is skipped and the button keeps its
				// previous state.
				btnPaste.Enabled = editor.CurrentElement.StateMachine.PasteEnabled && textPastable;
			}
		}

		//Alle ToolTips erstellen und zuordnen
		//Hier wird auch bestimmt, was fuer Texte in den ToolTips anzeigen werden sollen
		private void renewToolTips(){
			// Needs a non-null editor; UpdateLanguage checks for that before calling. Each text is
			// looked up by key in the editor's TranslationTable.
			buttonToolTip.SetToolTip(this.btnCut, editor.TranslationTable.Translate("Editor_Toolbar_Cut"));
			buttonToolTip.SetToolTip(this.btnCopy, editor.TranslationTable.Translate("Editor_Toolbar_Copy"));
			buttonToolTip.SetToolTip(this.btnPaste, editor.TranslationTable.Translate("Editor_Toolbar_Paste"));
			buttonToolTip.SetToolTip(this.btnUndo, editor.TranslationTable.Translate("Editor_Toolbar_Undo"));
			buttonToolTip.SetToolTip(this.btnRedo, editor.TranslationTable.Translate("Editor_Toolbar_Redo"));
			buttonToolTip.SetToolTip(this.btnBack, editor.TranslationTable.Translate("Editor_Toolbar_Back"));
			buttonToolTip.SetToolTip(this.btnForward, editor.TranslationTable.Translate("Editor_Toolbar_Forward"));
			buttonToolTip.SetToolTip(this.btnIndent, editor.TranslationTable.Translate("Editor_Toolbar_Indent"));
			buttonToolTip.SetToolTip(this.btnUnindent, editor.TranslationTable.Translate("Editor_Toolbar_Unindent"));
			buttonToolTip.SetToolTip(this.btnComment, editor.TranslationTable.Translate("Editor_Toolbar_Comment"));
			buttonToolTip.SetToolTip(this.btnUncomment, editor.TranslationTable.Translate("Editor_Toolbar_Uncomment"));
			buttonToolTip.SetToolTip(this.btnContextChoice, editor.TranslationTable.Translate("Editor_Toolbar_ContextChoice"));
			buttonToolTip.SetToolTip(this.btnContextPrompt, editor.TranslationTable.Translate("Editor_Toolbar_ContextPrompt"));
			buttonToolTip.SetToolTip(this.btnJumpError, editor.TranslationTable.Translate("Editor_Toolbar_JumpError"));
			buttonToolTip.SetToolTip(this.btnWordwrap, editor.TranslationTable.Translate("Editor_Toolbar_WordWrap"));
		}
		
		//hier wird das jeweils aktuelle userControl ausgewaehlt um mit diesem (der mit dem Focus) die ToolBarButtons zu verbinden
		/// <summary>
		/// Userconrol (with control-Control) (the active tab)
		/// </summary>
		private TORNETOREditControl getCurrentEditorControl(){
			// Returns null when there is no editor or current element; every click handler treats
			// null as "do nothing".
			if (editor != null && editor.CurrentElement != null){
				return editor.CurrentElement.Control;
			}
			else return null;
		}
		
		//Buttons
		/// <summary>
		///  Cut function of Toolbar button. The selected text will be removed and placed in the clipboard.
		/// </summary>
		/// <param name="sender">The control from which the click originated (= the Button)</param>

		private void btnCut_Click(object sender, System.EventArgs e){
			TORNETOREditControl cEdit = getCurrentEditorControl();
			if (cEdit != null){
				cEdit.Cut();
			}
		}

		// hier wird die Paste-Funktionalitaet der Toolbar-Buttons implementiert
		private void btnPaste_Click(object sender, System.EventArgs e){
			TORNETOREditControl cEdit = getCurrentEditorControl();
			if (cEdit != null){
				cEdit.Paste();
			}
		}

		// Copy-Funktionalitaet der Toolbar-Buttons
		private void btnCopy_Click(object sender, System.EventArgs e){
			TORNETOREditControl cEdit = getCurrentEditorControl();
			if (cEdit != null){
				cEdit.Copy();
			}
		}

		// Undo
		private void btnUndo_Click(object sender, System.EventArgs e){
			// Only raises the event; the subscriber performs the undo. The same pattern is used
			// for Redo, Back and Forward below.
			if (Undo != null){
				Undo();
			}
		}

		//Redo
		private void btnRedo_Click(object sender, System.EventArgs e){
			if (Redo != null){
				Redo();
			}
		}

		//Back
		private void btnBack_Click(object sender, System.EventArgs e){
			if (Back != null){
				Back();
			}
		}

		//Forward
		private void btnForward_Click(object sender, System.EventArgs e){
			if (Forward != null){
				Forward();
			}
		}

		// Remove TABs in open doc
		private void BtnUnindent_Click(object sender, EventArgs e){
			TORNETOREditControl cEdit = getCurrentEditorControl();
			if (cEdit != null){
				cEdit.RemoveTabsFromSelection();
			}
		}

		// Insert TAB in open doc
		private void btnIndent_Click(object sender, System.EventArgs e){
			TORNETOREditControl cEdit = getCurrentEditorControl();
			if (cEdit != null){
				cEdit.AddLeadingTabsToSelection();
			}
		}

		//Comment
		private void btnComment_Click(object sender, System.EventArgs e){
			TORNETOREditControl cEdit = getCurrentEditorControl();
			if (cEdit != null){
				// With a non-empty selection the whole selection is commented; otherwise only the
				// line holding the caret.
				if (cEdit.SelectedText.Length > 0) {
					cEdit.CommentSelection();
				} else {
					cEdit.CommentLine(cEdit.CurrentLine);
				}
			}
		}

		//Uncomment
		private void btnUncomment_Click(object sender, System.EventArgs e){
			TORNETOREditControl cEdit = getCurrentEditorControl();
			if (cEdit != null){
				// Mirrors commenting: the selection if there is one, else the caret's line.
				if (cEdit.SelectedText.Length > 0) {
					cEdit.UncommentSelection();
				} else {
					cEdit.UnCommentLine(cEdit.CurrentLine);
				}
			}
		}
		
		//ContextChoice
		private void btnContextChoice_Click(object sender, System.EventArgs e){
			TORNETOREditControl cEdit = getCurrentEditorControl();
			if (cEdit != null){
				cEdit.ShowContextChoice();
			}
		}
		
		//ContextPrompt
		private void btnContextPrompt_Click(object sender, System.EventArgs e){
			TORNETOREditControl cEdit = getCurrentEditorControl();
			if (cEdit != null){
				cEdit.ShowContextPrompt();
			}
		}

		//Jump to Error
		private void btnJumpError_Click(object sender, System.EventArgs e){
			// Same error-count condition that UpdateToolbar uses to enable the button, so a stale
			// click with no errors does nothing.
			if (editor != null && editor.CurrentElement != null && editor.CurrentElement.Errors.Count > 0){
				editor.JumpToNextError();
			}
		}
		
		//Wordwrap
		private void btnWordwrap_Click(object sender, System.EventArgs e){
			TORNETOREditControl cEdit = getCurrentEditorControl();
			if (cEdit != null){
				// A CheckBox has already toggled Checked when Click fires, so Checked is the new
				// state. It is stored in the state machine before being applied to the control,
				// keeping WordWrapOn in line with what UpdateToolbar later shows. CurrentElement
				// is non-null here because cEdit was found through it.
				if (btnWordwrap.Checked){
					editor.CurrentElement.StateMachine.SetWordWrapState(true);
					cEdit.WordWrap = true;
				} else {
					editor.CurrentElement.StateMachine.SetWordWrapState(false);
					cEdit.WordWrap = false;
				}
			}
		}
		
		//Cursor soll nach Umschaltens des Kontextes, der Buttons im Editorfenster sichtbar sein.
		private void btn_GotFocus(object sender, System.EventArgs e){
			// Moving focus back to the edit control keeps the caret visible in the text after a
			// button is pressed or tabbed to.
			TORNETOREditControl cEdit = getCurrentEditorControl();
			if (cEdit != null){
				cEdit.Select();
				cEdit.Focus();
			}
		}
		
		//wenn Sprache gewechselt wird, soll dies auch bei den Tips angezeigt werden
		public void UpdateLanguage(){
			// Call after the translation language changes; it does nothing until an editor is set.
			if (editor != null){
				renewToolTips();
			}
		}
		
		public void UpdateToolbar(object sender, EventArgs e){
			// Notifications from state machines other than the active one are ignored. Past this
			// check, editor and CurrentElement are used without null checks.
			if(sender.Equals(activeStateMachine)){ //Updating current tool buttons			
				btnCut.Enabled = editor.CurrentElement.StateMachine.CutEnabled;
				btnCopy.Enabled = editor.CurrentElement.StateMachine.CopyEnabled;					
				btnPaste.Enabled = editor.CurrentElement.StateMachine.PasteEnabled && textPastable;
				// Undo and redo need both the state machine's permission and the control's own
				// CanUndo or CanRedo; Back and Forward likewise also need the element's
				// CanBackward or CanForward.
				btnUndo.Enabled = editor.CurrentElement.StateMachine.UndoEnabled && editor.CurrentElement.Control.CanUndo ;
				btnRedo.Enabled = editor.CurrentElement.StateMachine.RedoEnabled && editor.CurrentElement.Control.CanRedo;
				btnBack.Enabled = editor.CurrentElement.StateMachine.GoBackEnabled && editor.CurrentElement.CanBackward;
				btnForward.Enabled = editor.CurrentElement.StateMachine.GoForwardEnabled && editor.CurrentElement.CanForward;
				btnIndent.Enabled = editor.CurrentElement.StateMachine.IndentEnabled;
				btnUnindent.Enabled = editor.CurrentElement.StateMachine.UnindentEnabled;
				btnComment.Enabled = editor.CurrentElement.StateMachine.CommentEnabled;
				btnUncomment.Enabled = editor.CurrentElement.StateMachine.UncommentEnabled;
				btnContextChoice.Enabled = editor.CurrentElement.StateMachine.ContextChoiceEnabled;
				btnContextPrompt.Enabled = editor.CurrentElement.StateMachine.ContextPromptEnabled;
				// Enabled only if the state machine allows it and the current element has at least
				// one error.
				btnJumpError.Enabled = editor.CurrentElement.StateMachine.JumpErrorEnabled && editor.CurrentElement.Errors.Count > 0;
				btnWordwrap.Enabled = editor.CurrentElement.StateMachine.WordwrapEnabled;
				// Syncs the toggle's pressed look with the stored word-wrap state, e.g. after
				// switching to another element.
				btnWordwrap.Checked = editor.CurrentElement.StateMachine.WordWrapOn;
			}//end if
		}//end UpdateToolbar
	}

	//********************************************************************************

	public class WinAPI{
		// Necessary Win32 API functions
		# region register window to be part of the clipboard chain
		
		// An application calls the SetClipboardViewer function to add the specified
		// window to the chain of clipboard viewers. Clipboard viewer windows receive
		// a WM_DRAWCLIPBOARD message whenever the content of the clipboard changes. 
		// This function is used for backward compatibility with early versions of Windows
		[DllImport("User32.dll")] 
		public static extern IntPtr SetClipboardViewer(IntPtr hWndNewViewer); 	

		/* Remove a window from the clipboard chain. */
		[DllImport("User32.dll", CharSet=CharSet.Auto)] 
		public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext); 

		/* Used in our implementation for sending window messages. */
		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);
		#endregion register window to be part of the clipboard chain
	}
}
