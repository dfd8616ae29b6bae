/*
 * A WinForms button extended for the editor: it sends command strings through a CommandDispatch on
 * click, mouse down and mouse up, translates its Text, registers help, and can follow a boolean
 * variable for its enabled state. Setting ServiceProvider ties these together. It moves help
 * registration to the new provider, seeds the translation key from Text, passes the provider to
 * the enabled binding, rebuilds the translator and looks up the dispatcher. Commands are sent only
 * while a dispatcher is set. With ExtendParentCmd on, each command is prefixed with the command of
 * the nearest ICommand ancestor. The enabled binding writes to the private InnerEnabled property,
 * and OnEnabledChanged keeps the button disabled while the bound variable is false.
 */
using System;

using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Translation;
using Zallevia.EditorSDK.HelpSupport;
using Crownwood.DotNetMagic.Controls;

namespace Zallevia.EditorSDK.Forms
{
    /// <summary>
    /// Button that sends editor commands on click and mouse events and can bind its
    /// enabled state to a boolean variable.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Button : System.Windows.Forms.Button, IEditorService, ICommand, IHelpSupport, IEnabledBinding
    {
        /// <summary>
        /// Lets InnerEnabled queue SetEnabled through BeginInvoke.
        /// </summary>
        private delegate void SetEnabledHandler(bool value);

        #region Component Designer generated code

        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Designer support routine - does not modify the contents of this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        protected override void Dispose (bool disposing)
        {
            if(disposing)
            {
                // Assigning null runs the ServiceProvider setter. That removes help support from
                // the old provider and redoes the translator update and dispatcher lookup with a
                // null provider.
                ServiceProvider = null;
                if (components != null) components.Dispose();
            }
            base.Dispose (disposing);
        }

        #endregion

        /// <summary>
        /// Button Constructor
        /// </summary>
        public Button()
        {
            InitializeComponent();
        }

        #region paint process

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint (pe);
        }

        #endregion

        #region Translator
        /// <summary>
        /// A change rebuilds the text translator; assigning the current value does nothing.
        /// </summary>
        bool translate = true;
        [Category("Editor"), DefaultValue (true)]
        public bool Translate
        {
            get
            {
                return translate;
            }
            set
            {
                if (value != translate)
                {
                    translate = value;
                    UpdateTranslator();
                }
            }
        }

        string translationKey = null; // only for Translate = true
        [Category("Editor"), DefaultValue(null)]
        public string TranslationKey
        {
            get
            {
                return translationKey;
            }
            set
            {
                // An empty string is stored as null, so "" and null count as the same key and
                // switching between them does not rebuild the translator.
                if (value != null  &&  value.Length == 0)
                    value = null;
                if (value != translationKey)
                {
                    translationKey = value;
                    UpdateTranslator();
                }
            }
        }

        private Zallevia.EditorSDK.Translation.Translator textTranslator = null;
        private void UpdateTranslator()
        {
            // Translator.Update receives the previous translator and returns the one to keep. The
            // field is replaced on every change of Translate, TranslationKey or provider.
            textTranslator = Zallevia.EditorSDK.Translation.Translator.Update(this, "Text", textTranslator, Translate, TranslationKey, serviceProvider);
        }
        #endregion

        #region Commands
        #region mouse**** button commands

        /// <summary>
        /// Assigned only in the ServiceProvider setter, so no command is sent before a provider is
        /// set.
        /// </summary>
        CommandDispatch commandDispatcher;
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown (e);
            // The check uses the raw field but sends the extended property. An empty own command
            // therefore sends nothing even when a parent prefix exists. Example: "start" under a
            // parent command "Motor" with ExtendParentCmd on sends "Motor.start".
            if(commandDispatcher != null  &&  mouseDownCommand != null && mouseDownCommand.Length > 0)
                commandDispatcher.SendCommand(MouseDownCommand, null);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp (e);
            if(commandDispatcher != null  &&  mouseUpCommand != null && mouseUpCommand.Length > 0)
                commandDispatcher.SendCommand(MouseUpCommand, null);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick (e);
            if(commandDispatcher != null  &&  command != null && command.Length > 0)
                commandDispatcher.SendCommand(Command, null);
        }

        #endregion
        #endregion

        #region enabled binding

        Zallevia.EditorSDK.Data.VarBinding enabledBinding = null;

        private void SetEnabled(bool value)
        {
            Enabled = value;
        }
        /// <summary>
        /// The enabled binding writes here by name. Once a handle exists, the change is queued to
        /// the handle's thread with BeginInvoke, so it takes effect later rather than at once.
        /// Before that, Enabled is set directly.
        /// </summary>
        private bool InnerEnabled
        {
            get
            {
                return Enabled;
            }
            set
            {
                if (IsHandleCreated)
                    BeginInvoke(new SetEnabledHandler(SetEnabled), new object[] { value });
                else
                    Enabled = value;
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // When the button becomes enabled while the bound variable is false, Enabled is forced
            // back to false. That raises this method again, and the second run passes the disabled
            // state to base, so listeners see only the final state. Example: code sets Enabled =
            // true while the variable is false; the button stays disabled and one EnabledChanged
            // event is raised.
            if (enabledBinding != null && Enabled && enabledBinding.Var != null && !enabledBinding.Var.Value.BoolValue)
            {
                Enabled = false;
            }
            else
            {
                base.OnEnabledChanged(e);
            }
        }

        /// <summary>
        /// Created on first use of EnabledVar or EnabledVarLink. The current provider and Translate
        /// are copied at creation; afterwards only the provider is forwarded, by the
        /// ServiceProvider setter.
        /// </summary>
        private Zallevia.EditorSDK.Data.VarBinding EnabledBinding
        {
            get
            {
                if (enabledBinding == null)
                {
                    enabledBinding = new Zallevia.EditorSDK.Data.VarBinding(this, "InnerEnabled");
                    enabledBinding.ServiceProvider = serviceProvider;
                    enabledBinding.Translate = Translate;
                }
                return enabledBinding;
            }
        }

        #endregion

        #region Service Manager
        private IEditorServiceProvider serviceProvider = null;
        [Browsable (false), DefaultValue(null)]
        public IEditorServiceProvider ServiceProvider
        {
            get
            {
                return serviceProvider;
            }
            set
            {
                if (value == serviceProvider)
                    return;
                // Help is unregistered from the old provider before the field is replaced.
                EditorHelp.RemoveHelpSupport(this, serviceProvider);
                serviceProvider = value;

                // Only when no key is set does the current Text become the key. The field is
                // written directly so that the translator is rebuilt just once, below.
                if (translationKey == null && Text != null && Text.Length > 0)
                    translationKey = Text;

                if (enabledBinding != null)
                    enabledBinding.ServiceProvider = serviceProvider;

                UpdateTranslator();
                commandDispatcher = CommandDispatch.GetCommandDispatcher(serviceProvider);
                // Reads the field instead of the HelpInfo getter, so no HelpInfo is created here.
                // Help is registered only when a bookmark is set.
                if (HelpInfoAvail && helpInfo.Bookmark != null && helpInfo.Bookmark.Length > 0)
                    EditorHelp.AddHelpSupport(this, serviceProvider);
            }
        }

        #endregion

        #region Commands

        #region command binding

        private string command = null;
        private string mouseDownCommand = null;
        private string mouseUpCommand = null;
        private bool extendParentCommand = false; // put this control's Command behind the parent's one
        /// <summary>
        /// Returns the extended command, so a child that extends from this button gets the full
        /// prefixed path.
        /// </summary>
        [Browsable(false)] string ICommand.Command
        {
            get
            {
                return Command;
            }
        }

        [Browsable(false)] bool ICommand.ExtendParentCmd
        {
            get
            {
                return extendParentCommand;
            }
        }

        [Category("Editor-Command"), DefaultValue("")]
        public string Command
        {
            get
            {
                return ExtendCommand(command);
            }
            set
            {
                command = value;
            }
        }

        /// <summary>
        /// Walks up the parent chain and skips controls without ICommand. At the first ICommand
        /// ancestor it returns that ancestor's command, a dot and this command, or the unprefixed
        /// command when the ancestor's command is empty; higher ancestors are never consulted.
        /// Example: a panel command "Axis1" and "Home" give "Axis1.Home". In design mode the
        /// unprefixed value is returned.
        /// </summary>
        private string ExtendCommand(string command)
        {
            if (extendParentCommand && !this.DesignMode)
            {
                for (Control parent = this.Parent; parent != null; parent = parent.Parent)
                {
                    ICommand commandInterface = parent as ICommand;
                    if (commandInterface != null)
                    {
                        string parentCommand = commandInterface.Command;
                        if (parentCommand != null && parentCommand.Length > 0)
                            return commandInterface.Command + "." + command;
                        else break;
                    }
                }
            }
            return command;
        }

        [Category("Editor-Command"), DefaultValue("")]
        public string MouseDownCommand
        {
            get
            {
                return ExtendCommand(mouseDownCommand);
            }
            set
            {
                mouseDownCommand = value;
            }
        }

        [Category("Editor-Command"), DefaultValue("")]
        public string MouseUpCommand
        {
            get
            {
                return ExtendCommand(mouseUpCommand);
            }
            set
            {
                mouseUpCommand = value;
            }
        }

        [Category("Editor-Command"), DefaultValue(false)]
        public bool ExtendParentCmd
        {
            get
            {
                return extendParentCommand;
            }
            set
            {
                extendParentCommand = value;
            }
        }
        #endregion
        #endregion

        #region help support
        [Browsable (true), Category("Editor - Help"), DefaultValue (null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HelpInfo HelpInfo
        {
            get
            {
                // Reading the property creates a HelpInfo, and from then on HelpInfoAvail returns
                // true.
                if (helpInfo == null)
                    helpInfo = new HelpInfo(this, DesignMode);
                return helpInfo;
            }
        }
        HelpInfo helpInfo = null;
        /// <summary>
        /// Replaces the object without touching help registration, which the ServiceProvider setter
        /// checks only when a provider is set.
        /// </summary>
        internal void SetHelpInfo(HelpInfo helpInfo)
        {
            this.helpInfo = helpInfo;
        }

        [Browsable(false)]
        public bool HelpInfoAvail
        {
            get
            {
                return helpInfo != null;
            }
        }
        #endregion

        #region dynamic properties
        #region EnabledVar
        [Category("Editor - Variable Link"), DefaultValue(null)]
        public string EnabledVar
        {
            get
            {
                return EnabledBinding.VarName;
            }
            set
            {
                // Any access creates the binding. An empty name is stored as null.
                if (value != null && value.Length == 0) value = null;
                EnabledBinding.VarName = value;
            }
        }
        #endregion

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BoolVar EnabledVarLink
        {
            get
            {
                // When the binding reports a type error, this returns null instead of casting.
                if (EnabledBinding.VarTypeError)
                    return null;
                else
                    return (BoolVar)EnabledBinding.Var;
            }
            set
            {
                EnabledBinding.Var = value;
            }
        }
        #endregion
    }
}
