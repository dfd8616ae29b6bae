/*
 * A command button based on the DotNetMagic ButtonCommand that sends an editor command through its
 * provider when clicked and translates both its Text and its Tooltip. Two switches, parent-command
 * extension and translation, are kept in a BitVector32, and every constructor turns both on
 * through Init. Setting a non-null ServiceProvider seeds any missing translation keys from the
 * current Text and Tooltip, then both translators are rebuilt. Parent is a plain object set from
 * outside; when it implements ICommand and has a non-empty command, that command is prefixed to
 * this one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Specialized;

using Crownwood.DotNetMagic.Controls;
using Zallevia.EditorSDK.HelpSupport;
using Zallevia.EditorSDK.Translation;

namespace Zallevia.EditorSDK.Forms
{
    /// <summary>
    /// Hidden from the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class ButtonCommand : Crownwood.DotNetMagic.Controls.Command.ButtonCommand, IEditorService, ICommand
    {
        #region Constructors

        public ButtonCommand()
        {
            Init();
        }
        public ButtonCommand (bool fixedVert, bool fixedHorz) : base (fixedVert, fixedHorz)
        {
            Init();
        }

        public ButtonCommand(Image image, EventHandler update, EventHandler click) : base (image, update, click)
        {
            Init();
        }
        public ButtonCommand (Image image, string text, EventHandler update, EventHandler click) : base (image, text, update, click)
        {
            Init();
        }
        
        /// <summary>
        /// Every constructor calls this, so both switches start true, matching their
        /// DefaultValue(true) attributes.
        /// </summary>
        private void Init()
        {
            flags[flagExtendParentCommand] = true;
            flags[flagTranslate] = true;
        }
        #endregion
        
        #region fields

        /// <summary>
        /// The BitVector32 indexer takes these values as masks, so each constant must be a distinct
        /// single bit.
        /// </summary>
        private const int flagExtendParentCommand = 0x00000001;
        private const int flagTranslate = 0x00000002;
        private BitVector32 flags =  new BitVector32();
        private string translationKey = null;
        private string toolTipTransKey = null;

        #endregion

        #region click handling
        
        protected override void OnClick()
        {
            base.OnClick ();
            // The command is sent only when the effective Command is non-null and a provider is
            // set. Command is null when neither this item nor its parent has a command.
            string commandString = Command;
            if (commandString != null && psp != null)
                psp.SendCommand(commandString, CommandEventArgs.Empty);
        }

        #endregion

        #region service manager
        private IEditorServiceProvider psp = null;
        public IEditorServiceProvider ServiceProvider
        {
            get
            {
                return psp;
            }
            set
            {
                if(psp != value)
                {
                    psp = value;
                    // Keys are seeded only when the new provider is non-null and no key is set
                    // yet, so an explicit key is never overwritten.
                    if (translationKey == null && psp != null && Text != null && Text.Length > 0) translationKey = Text;
                    if (toolTipTransKey == null && psp != null && Tooltip != null && Tooltip.Length > 0) toolTipTransKey = Tooltip;
                    UpdateTranslators();
                }
            }
        }
        #endregion

        #region command receiver
        #region ICommand

        [Browsable (false)] string ICommand.Command
        {
            get
            {
                return Command;
            }
        }

        [Browsable (false)] bool ICommand.ExtendParentCmd
        {
            get
            {
                return flags[flagExtendParentCommand];
            }
        }

        #endregion

        #region properties
        string command = null;

        [Category("Editor-Command"), DefaultValue("")]
        public string Command
        {
            get
            {
                // Unlike the Button class, this checks only the direct Parent. Example: parent
                // "File" with command "Open" gives "File.Open"; with no command set, "File" alone
                // is returned.
                if (ExtendParentCmd && !DesignMode)
                {
                    ICommand commandInterface = Parent as ICommand;
                    if (commandInterface != null)
                    {
                        string parentCommand = commandInterface.Command;
                        if (parentCommand != null && parentCommand.Length > 0)
                        {
                            if (command != null)
                                return parentCommand + "." + command;
                            else
                                return parentCommand;
                        }
                    }
                }
                return command;
            }
            set
            {
                // An empty string is stored as null, so the getter falls back to the parent's
                // command alone.
                if (value != null && value.Length == 0)
                    value = null;
                command = value;
            }
        }

        [Category("Editor-Command"), DefaultValue(true)]
        public bool ExtendParentCmd
        {
            get
            {
                return flags[flagExtendParentCommand];
            }
            set
            {
                flags[flagExtendParentCommand] = value;
            }
        }

		[Browsable(true), DefaultValue (true)]
		public bool Translate
		{
			get
			{
				return flags[flagTranslate];
			}
			set
			{
				// A change rebuilds both the text and the tooltip translator.
				if (value != Translate)
				{
					flags[flagTranslate] = value;
										 UpdateTranslators();
				}
			}
		}

		/// <summary>
		/// Used only by Command, through ICommand; any other object type adds no prefix.
		/// </summary>
		public object Parent
		{
			get
			{
				return parent;
			}
			set
			{
				parent = value;
			}
		}
        #endregion
        #endregion
        #region Translator

		private object parent = null;

        [Category("Editor"), DefaultValue(null)]
        public string TranslationKey
        {
            get
            {
                return translationKey;
            }
            set
            {
                if (value != null && value.Length == 0)
                    value = null;
                // Only the text translator is rebuilt; the tooltip translator is left unchanged.
                if (value != translationKey)
                {
                    translationKey = value;
                    UpdateTextTranslator();
                }
            }
        }

        [Category("Editor"), DefaultValue(null)]
        public string ToolTipTransKey
        {
            get
            {
                return toolTipTransKey;
            }
            set
            {
                if (value != null && value.Length == 0)
                    value = null;
                // Only the tooltip translator is rebuilt.
                if (value != toolTipTransKey)
                {
                    toolTipTransKey = value;
                    UpdateToolTipTranslator();
                }
            }
        }

        private Translator textTranslator = null;
        private Translator toolTipTranslator = null;

        private void UpdateTranslators()
        {
            UpdateTextTranslator();
            UpdateToolTipTranslator();
        }
        private void UpdateTextTranslator()
        {
            // Each call passes the target property name, the current key and the provider, and
            // keeps the translator returned in place of the previous one.
            textTranslator = Translator.Update(this, "Text", textTranslator, Translate, TranslationKey, psp);
        }
        private void UpdateToolTipTranslator()
        {
            toolTipTranslator = Translator.Update(this, "Tooltip", toolTipTranslator, Translate, ToolTipTransKey, psp);
        }
        #endregion
    }
}
