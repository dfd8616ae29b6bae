/*
 * Makes a menu command that sends its command name to an editor service provider when clicked,
 * shows translated text and can tie its Enabled state to a boolean variable. Command names build
 * up along the Parent chain, so a child's name can be prefixed by its parent's name and a dot.
 * Setting ServiceProvider tears down the old provider setup, sets up the new one, takes
 * TranslationKey from Text the first time, refreshes the translator and passes the provider down
 * to children. Handlers on MenuCommands keep each inserted, removed or cleared child's
 * ServiceProvider and Parent in step with this command.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;

using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Menus;

using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Translation;

namespace Zallevia.EditorSDK.Forms  {
    [ToolboxItem(false)]
    public class MenuCommand : Crownwood.DotNetMagic.Menus.MenuCommand, IEditorService, ICommand, IEnabledBinding {
        //
        // Flags
        //
        const int flagExtendParentCommand = 0x0001;
        const int flagTranslate           = 0x0002;


        // Members
        BitVector32 flags = new BitVector32();

        // Translation
        string translationKey;

        /// <summary>
        /// This command's own name part, null when unset; the Command getter may put the parent's
        /// name in front of it.
        /// </summary>
        string command;
        /// <summary>
        /// Set when this command is inserted into a parent's MenuCommands and cleared when it is
        /// removed or the parent is cleared.
        /// </summary>
        object parent;


        // Translator
        Translator textTranslator;

        // Enabled-Binding
        VarBinding enabledBinding;

        // Service Provider
        IEditorServiceProvider psp;

        public MenuCommand() {
            Init();
        }

        public MenuCommand(string text) : base(text) {
            Init();
        }

        public MenuCommand(string text, Shortcut shortcut) 
            : base(text, shortcut) {
                Init();
        }

        public MenuCommand(string text, ImageList images, int imageIndex)
            : base(text, images, imageIndex) {
                Init();
        }

        public MenuCommand(string text, ImageList images, int imageIndex, Shortcut shortcut) 
            : base(text, images, imageIndex, shortcut) {
                Init();
        }

        /// <summary>
        /// Every constructor calls this, so each instance starts with both flags on and watches its
        /// child collection. Children added later then receive this command's provider and parent.
        /// </summary>
        void Init() {
            // So that all flags are correctly initialized
            flags[flagExtendParentCommand] = flags[flagTranslate] = true;

            // Events
            MenuCommands.Inserted += new CollectionChange(MenuCommands_Inserted);
            MenuCommands.Removing += new CollectionChange(MenuCommands_Removing);
            MenuCommands.Clearing += new CollectionClear(MenuCommands_Clearing);
        }

        #region Overrides

        /// <summary>
        /// Base click handling runs first, then the composed Command is sent with this command as
        /// sender. Nothing is sent while Command is null or no provider is set.
        /// </summary>
        public override void OnClick(System.EventArgs e) {
            base.OnClick(e);

            // Yet this command triggers still an AppEvent!
            string cmd = Command;
            // Don't send empty commands
            if(cmd != null && psp != null)
                psp.SendCommand(cmd, new CommandEventArgs(this));
        }

        /// <summary>
        /// With a binding, an Enabled change to true while the bound variable is false is answered
        /// by forcing Enabled back to false instead of passing the change on. If the binding has no
        /// Var yet, the change is passed on normally.
        /// </summary>
        public override void OnPropertyChanged(MenuCommand.Property prop) {
            if(prop != Property.Enabled)
                base.OnPropertyChanged(prop);

            if(prop == Property.Enabled) {
                // Check for Variable-Binding of the "Enabled" property
                if(enabledBinding != null) {
                    // Disable while the bound variable is false
                    if(base.Enabled && enabledBinding.Var != null && !enabledBinding.Var.Value.BoolValue)
                        base.Enabled = false;
                    else
                        base.OnPropertyChanged(prop);
                }
                else {
                    base.OnPropertyChanged(prop);
                }
            }
        }
        #endregion         

        #region IEditorService

        public IEditorServiceProvider ServiceProvider {
            get { return psp; }
            // Assigning the same provider skips cleanup, setup and the translator update, but the
            // provider is still pushed to the children below.
            set {
                if(value != psp) {

                    if(psp != null)
                        CleanupSP();

                    psp = value;

                    if(psp != null)
                        InitSP();

                    // Initialize TranslationKey, if not yet done
                    if(translationKey == null && psp != null)
                        translationKey = Text;

                    UpdateTranslator();
                }

                // Set Service-Provider recoursivly, since needed 
                // for Translation of sub-MenuCommands
                SetPsp(MenuCommands, psp);
            }
        }

        protected virtual void CleanupSP() {}

        /// <summary>
        /// A binding created before any provider existed gets the provider here; one created later
        /// takes psp directly in EnabledBinding.
        /// </summary>
        protected virtual void InitSP() {
            if(enabledBinding != null)
                enabledBinding.ServiceProvider = ServiceProvider;
        }


        string ICommand.Command {
            get { return Command; }
        }

        bool ICommand.ExtendParentCmd {
            get { return flags[flagExtendParentCommand]; }
        }


        /// <summary>
        /// Created lazily on first use of EnabledVar or EnabledVarLink, taking the provider and
        /// Translate value current at that moment.
        /// </summary>
        VarBinding EnabledBinding {
            get {
                if(enabledBinding == null) {
                    enabledBinding                = new VarBinding(this, "Enabled");
                    enabledBinding.ServiceProvider = psp;
                    enabledBinding.Translate       = Translate;
                }
                return enabledBinding;
            }
        }

        #endregion

        #region Properties

        [Category("Editor-Command")]
        [DefaultValue("")]
        public string Command {
            // Example: parent Command "File" and own "Open" give "File.Open"; own null gives
            // "File"; a null or empty parent name gives "Open". The parent's Command can itself
            // include its own parent, giving "Edit.Find.Next". In design mode the parent is
            // ignored.
            get {
                if(ExtendParentCmd && !DesignMode) {
                    ICommand parentCmd = Parent as ICommand;
                    if(parentCmd != null) {
                        string cmd = parentCmd.Command;
                        if(cmd != null && cmd.Length > 0) {
                            if(command != null)
                                return cmd + "." + command;
                            return cmd;
                        }
                    }
                }
                return command;
            }

            set {
                // Empty is converted to NULL
                if(value != null && value.Length == 0) 
                    value = null; 
                command = value; 
            }
        }

        [Category("Editor-Command")]
        [DefaultValue(true)]
        public bool ExtendParentCmd {
            get { return flags[flagExtendParentCommand]; }
            set { flags[flagExtendParentCommand] = value; }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool Translate {
            get { return flags[flagTranslate]; }
            set {
                // Only a real change rebuilds the translator.
                if(value != Translate) {
                    flags[flagTranslate] = value;
                    UpdateTranslator();
                }
            }
        }

        public object Parent {
            get { return parent; }
            set { parent = value; }
        }

        [Category("Editor")]
        [DefaultValue(null)]
        public string TranslationKey {
            get { return translationKey; }
            set {
                // Empty is converted to NULL
                if(value != null && value.Length == 0) 
                    value = null; 
                // Only a real change, after "" has become null, rebuilds the translator.
                if(value != translationKey) {      
                    translationKey = value;
                    UpdateTranslator();
                }
            }
        }
        /// <summary>
        /// Named as a string in UpdateTranslator, so translated text arrives here. Subclasses can
        /// change it in ProcessTranslatedText before it is stored as Text.
        /// </summary>
        protected string TranslatedText {
            set {
                ProcessTranslatedText(ref value);
                Text = value;
            }
        }
        protected virtual void ProcessTranslatedText(ref string translatedText) {}
        #endregion          

        #region Service- & Translation-Setup
        /// <summary>
        /// Passes the previous translator together with the current flag, key and provider, and
        /// keeps whatever Translator.Update returns.
        /// </summary>
        void UpdateTranslator() {
            textTranslator = Translator.Update(this, "TranslatedText",
                                               textTranslator, 
                                               Translate, 
                                               TranslationKey, 
                                               psp);
        }

        void MenuCommands_Inserted(int index, object value) {
            OnCommandInserted(this, value);
        }

        void MenuCommands_Removing(int index, object value) {
            OnCommandRemoving(value);
        }

        void MenuCommands_Clearing() {
            OnClearing(MenuCommands);
        }

        //
        // Statics for re-usage in derived classes
        //
        protected internal static void OnCommandInserted(IEditorService parent, object value) {
            IEditorService es = value as IEditorService;
            if(es != null)
                es.ServiceProvider = parent.ServiceProvider;
            
            MenuCommand mc = value as MenuCommand;
            if(mc != null)
                mc.Parent = parent;
        }

        /// <summary>
        /// Undoes OnCommandInserted: the child loses its provider, and a MenuCommand child also
        /// loses its Parent link.
        /// </summary>
        protected internal static void OnCommandRemoving(object value) {
            IEditorService es = value as IEditorService;
            if(es != null)
                es.ServiceProvider = null;

            // allow garbage collection
            MenuCommand mc = value as MenuCommand;
            if(mc != null)
                mc.Parent = null;
        }

        /// <summary>
        /// Clears the provider on children that are IEditorService and the Parent on children that
        /// are MenuCommand.
        /// </summary>
        protected internal static void OnClearing(MenuCommandCollection commands) {
            SetPsp(commands, null);
            foreach(object obj in commands) {
                MenuCommand mc = obj as MenuCommand;
                if(mc != null)
                    mc.Parent = null;
            }
        }

        /// <summary>
        /// Only elements that implement IEditorService are changed; setting a child's provider also
        /// moves down to that child's own children through its setter.
        /// </summary>
        protected internal static void SetPsp(MenuCommandCollection commands, IEditorServiceProvider psp) {
            foreach(Crownwood.DotNetMagic.Menus.MenuCommand obj in commands) {
                IEditorService es = obj as IEditorService;
                if(es != null) es.ServiceProvider = psp;
            }
        }

        #endregion

        #region Enabled-Binding Properties

        [Category("Editor - Variable Link")]
        [DefaultValue(null)]
        public string EnabledVar {
            get { return EnabledBinding.VarName; }
            // Storing null instead of "" keeps an empty name from being treated as a variable
            // name.
            set {
                // Empty is converted to NULL
                if(value != null && value.Length == 0) 
                    value = null;
                EnabledBinding.VarName = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BoolVar EnabledVarLink {
            get {
                // When the binding reports a type error, null is returned and the cast is not
                // tried.
                if(!EnabledBinding.VarTypeError)
                    return (BoolVar)EnabledBinding.Var;
                return null;
            }
            // Assigning a variable creates the binding first if none exists yet.
            set { EnabledBinding.Var = value; }
        }
        #endregion
    }
}
