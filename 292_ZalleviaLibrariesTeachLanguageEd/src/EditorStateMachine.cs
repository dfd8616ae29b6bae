using System;
using System.Runtime.CompilerServices;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    /// <summary>
    /// State machine of the editor for the toolbar buttons
    /// </summary>
    public class EditorStateMachine
    {
        #region State Enumerator

        /// <summary>
        /// member variable of the state machine for the pen state
        /// </summary>
        public enum FileState
        {
            CLOSED, OPENED_UNALTERED, OPENED_ALTERED
        }

        #endregion

        #region Member Variables (state machine of the editor that controls editable parameter
        /// <summary>
        /// Every flag starts false, so a newly built state machine shows all toolbar buttons
        /// disabled until a file is opened.
        /// </summary>
        private bool saveEnabled = false;
        private bool cutEnabled = false;
        private bool copyEnabled = false;
        private bool pasteEnabled  = false;
        private bool undoEnabled = false;
        private bool redoEnabled = false;
        private bool goBackEnabled = false;
        private bool goForwardEnabled = false;
        private bool indentEnabled = false;
        private bool unindentEnabled = false;
        private bool commentEnabled = false;
        private bool uncommentEnabled = false;
        private bool contextChoiceEnabled = false;
        private bool contextPromptEnabled = false;
        private bool jumpErrorEnabled = false;
        private bool wordwrapEnabled = false;
        private bool textSelected = false;
        private bool wordWrapOn = false;

        private FileState editorFileState = FileState.CLOSED;
        #endregion

        #region EventHandler
        private EditorToolbar.ToolBarUpdateHandler toolbarUpdateHandler;

        /// <summary>
        /// sends an event that requests an update in the toolbar buttons status
        /// </summary>
        public event EditorToolbar.ToolBarUpdateHandler OnToolBarUpdateRequest
        {
            // Synchronized accessors lock the instance, so concurrent subscribe and unsubscribe
            // calls cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                toolbarUpdateHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                toolbarUpdateHandler -= value;
            }
        }
#endregion

        /// <summary>
        /// Updates the toolbar mento (buttons states)
        /// </summary>
        public void UpdateToolbarState()
        {
            // With no subscriber this does nothing, so state changes made before the toolbar
            // subscribes have no visible effect.
            if (toolbarUpdateHandler != null) toolbarUpdateHandler(this, new EventArgs());
        }

        #region Properties
        /// <summary>
        /// Gets the state of the file.
        /// </summary>
        /// <value>The state of the file.</value>
        public FileState EditorFileState
        {
            get
            {
                return this.editorFileState;
            }
        }

        public bool SaveEnabled
        {
            get
            {
                return this.saveEnabled;
            }
        }

        public bool CutEnabled
        {
            get
            {
                // Cut is offered only while a file is open and text is actually selected.
                return this.cutEnabled && this.textSelected;
            }
        }

        public bool CopyEnabled
        {
            get
            {
                // Copy is offered under the same two conditions as cut.
                return this.copyEnabled && this.textSelected;
            }
        }

        public bool PasteEnabled
        {
            get
            {
                return this.pasteEnabled;
            }
        }

        public bool UndoEnabled
        {
            get
            {
                return this.undoEnabled;
            }
        }

        public bool RedoEnabled
        {
            get
            {
                return this.redoEnabled;
            }
        }

        public bool GoBackEnabled
        {
            get
            {
                return this.goBackEnabled;
            }
        }

        public bool GoForwardEnabled
        {
            get
            {
                return this.goForwardEnabled;
            }
        }

        public bool IndentEnabled
        {
            get
            {
                return this.indentEnabled;
            }
        }

        public bool UnindentEnabled
        {
            get
            {
                return this.unindentEnabled;
            }
        }

        public bool CommentEnabled
        {
            get
            {
                return this.commentEnabled;
            }
        }

        public bool UncommentEnabled
        {
            get
            {
                return this.uncommentEnabled;
            }
        }

        public bool JumpErrorEnabled
        {
            get
            {
                return this.jumpErrorEnabled;
            }
        }

        public bool WordwrapEnabled
        {
            get
            {
                return this.wordwrapEnabled;
            }
        }

        public bool WordWrapOn
        {
            get
            {
                return this.wordWrapOn;
            }
        }

        public bool ContextChoiceEnabled
        {
            get
            {
                return this.contextChoiceEnabled;
            }
        }

        public bool ContextPromptEnabled
        {
            get
            {
                return this.contextPromptEnabled;
            }
        }
        #endregion

        /// <summary>
        /// reset the edit state machine to closed file states
        /// </summary>
        public void ResetStateToClosed()
        {
            // A machine that is already closed is left as it is, so closing twice does not raise a
            // second toolbar update.
            if (this.editorFileState != FileState.CLOSED)
            {
                this.editorFileState = FileState.CLOSED;
                // textSelected is cleared as well, so no old selection state is carried over to
                // the next opened file.
                this.textSelected = false;
                this.saveEnabled = false;
                this.cutEnabled = false;
                this.copyEnabled = false;
                this.pasteEnabled = false;
                this.undoEnabled = false;
                this.redoEnabled = false;
                this.goBackEnabled = false;
                this.goForwardEnabled = false;
                this.indentEnabled = false;
                this.unindentEnabled = false;
                this.commentEnabled = false;
                this.uncommentEnabled = false;
                this.contextChoiceEnabled = false;
                this.contextPromptEnabled = false;
                this.jumpErrorEnabled = false;
                this.wordwrapEnabled = false;
                this.wordWrapOn = false;
                this.UpdateToolbarState();
            }
        }

        /// <summary>
        /// sets the editor state machine states to default when opening a file
        /// </summary>
        public void SetStateToOpened()
        {
            // This always moves to the unaltered state, even if an altered file was open before.
            this.editorFileState = FileState.OPENED_UNALTERED;
            this.cutEnabled = true;
            this.copyEnabled = true;
            this.pasteEnabled = true;
            this.undoEnabled = true;
            this.redoEnabled = true;
            this.goBackEnabled = true;
            this.goForwardEnabled = true;
            this.indentEnabled = true;
            this.unindentEnabled = true;
            this.commentEnabled = true;
            this.uncommentEnabled = true;
            this.contextChoiceEnabled = true;
            this.contextPromptEnabled = true;
            this.jumpErrorEnabled = true;
            // saveEnabled is not set here, and wordWrapOn keeps its previous value.
            this.wordwrapEnabled = true;
            this.UpdateToolbarState();
        }

        /// <summary>
        /// sets the editor state machine states to altered in the editor
        /// </summary>
        public void SetAltered()
        {
            if (this.editorFileState != FileState.OPENED_ALTERED)
            {
                // Like the other setters this raises a toolbar update.
                this.editorFileState = FileState.OPENED_ALTERED;
                this.saveEnabled = true;
                this.UpdateToolbarState();
            }
        }

        /// <summary>
        /// sets the editor state machine states to saved
        /// </summary>
        public void SetSaved()
        {
            // Saving only has an effect from the altered state, so a closed machine stays closed.
            if (this.editorFileState == FileState.OPENED_ALTERED)
            {
                this.editorFileState = FileState.OPENED_UNALTERED;
            }
        }

        /// <summary>
        /// Sets the text selected state.
        /// </summary>
        /// <param name="state">if set to <c>true</c> [state].</param>
        public void SetTextSelectedState(bool state)
        {
            this.textSelected = state;
            this.UpdateToolbarState();
        }

        /// <summary>
        /// Sets the word wrap invokable.
        /// </summary>
        /// <param name="state">if set to <c>true</c> [state].</param>
        public void SetWordWrapEnableState(bool state)
        {
            this.wordwrapEnabled = state;
            this.UpdateToolbarState();
        }

        /// <summary>
        /// Sets the word wrap state.
        /// </summary>
        /// <param name="state">if set to <c>true</c> [state].</param>
        public void SetWordWrapState(bool state)
        {
            this.wordWrapOn = state;
            this.UpdateToolbarState();
        }
    }
}
