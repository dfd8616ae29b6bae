using System;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Specialized;

using Zallevia.Common.Logging;
using Zallevia.EditorSDK.Translation;

namespace Zallevia.EditorSDK.Data
{
    /// <summary>
    /// Class VarBinding.
    /// Simple Binding of a object property to a Variable
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class VarBinding : IEditorService, IDisposable, ISupportInitialize
    {
        #region Declarations

        /// <summary>
        /// The logger is named after this class's full type name, found by reflection so the string
        /// needs no upkeep.
        /// </summary>
        private static readonly ILogger logger = LoggerFactory.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType.FullName);
        /// <summary>
        /// Read once per process, so a debug level switched on later does not start update logging.
        /// </summary>
        private static readonly bool loggingEnable = logger.IsLogLevelDebug;

        // object to bind to
        private object obj;
        // control wraping obj
        private Control control;
        // property name to bind to
        private PropertyInfo propInfo;
        // editor service provider 
        IEditorServiceProvider serviceProvider;
        // variable to bind to
        Variable var;
        // format provider
        IFormatProvider formatProvider;

        // bind property update handler
        UpdateHandler updateProperty;

        // bind variable name
        string varName;

        //  error provider
        ErrorProvider errorProvider;

        // error translator
        Translator errorTranslator;
        // value translator
        Translator varTranslator;
        // enum translation table
        TranslationTable enumTransTable;
        // bind property update delegate
        Delegate setDelegate;

        // supported value types
        Type[] supportedValueTypes;

        // binding error
        [Flags]
        private enum BindingErrors
        {
            /// <summary>
            /// Bit flags, so several errors can be set at once; UpdateError reports only one of
            /// them, in the order link, type, validation, translation.
            /// </summary>
            None = 0x00,
            LinkError = 0x01,
            ValidationError = 0x02,
            VarTypeError = 0x04,
            TranslationError = 0x08
        }
        private BindingErrors bindingError;

        // translation error message
        string translationErrorMsg;

        // Initializing
        bool initializing;

        // flags
        BitVector32 flags;
        // flags
        const Int32 flagTranslate = 0x01;
        /// <summary>
        /// Set only when this binding made its own ErrorProvider, so only that one is disposed here
        /// and a provider handed in from outside is left alone.
        /// </summary>
        const Int32 flagErrorProviderCreated = 0x02;
        const Int32 flagEnumBinding = 0x04;
        const Int32 flagEnabled = 0x08;
        const Int32 flagIgnoreTranslationError = 0x10;

        // forces invoke during update
        private static bool forceControlInvoke;

        #region Invoke delegates
        /// <summary>
        /// Typed setter delegates let the update path call the property setter directly or pass it
        /// to Control.BeginInvoke without reflection on each update.
        /// </summary>
        private delegate void UpdateHandler();		// update void method

        private delegate void SetBoolHandler(bool val);
        private delegate void SetIntHandler(int val);
        private delegate void SetLongHandler(long val);
        private delegate void SetULongHandler(ulong val);
        private delegate void SetFloatHandler(float val);
        private delegate void SetDoubleHandler(double val);
        private delegate void SetDecimalHandler(decimal val);
        private delegate void SetStringHandler(string val);
        private delegate void SetVariantHandler(Variant val);
        private delegate void SetErrorHandler(string error);

        /// <summary>
        /// Matches MethodInfo.Invoke, used for property types with no typed handler; the value goes
        /// in a one-element argument array.
        /// </summary>
        private delegate object MethodInfoInvokeHandler(object obj, object[] para);
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="VarBinding"/> class.
        /// </summary>
        VarBinding()
        {
            // Starts with the empty handler, so Update is harmless before any variable is linked.
            updateProperty = new UpdateHandler(DefUpdateHandler);
            formatProvider = VariantFormat.DefaultFormat;

            flags = new BitVector32();
            // A new binding is enabled by default; the other flags start false.
            flags[flagEnabled] = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VarBinding"/> class.
        /// </summary>
        /// <param name="obj">The object to bind.</param>
        /// <param name="propertyName">Name of the property.</param>
        public VarBinding(object obj, string propertyName)
            : this()
        {
            this.obj = obj;
            // Plain objects can be bound too; every control-only step (invoke, error icon, handle
            // events) checks for null first.
            control = obj as Control;       //  control may be null!!

            //get property info
            propInfo = obj.GetType().GetProperty(propertyName,
                                                 BindingFlags.Instance |
                                                 BindingFlags.Public |
                                                 BindingFlags.NonPublic);

            // Errors set before the handle exists are dropped, so they are pushed again once the
            // handle is created.
            if (control != null) control.HandleCreated += new EventHandler(control_HandleCreated);
        }
        #endregion

        #region Properties
        #region Translate
        /// <summary>
        /// Gets or sets a value indicating whether to translate.
        /// </summary>
        /// <value><c>true</c> if translate; otherwise, <c>false</c>.</value>
        public bool Translate
        {
            get { return flags[flagTranslate]; }
            set
            {
                if (value == Translate) return;
                // During BeginInit/EndInit only the flag is stored; EndInit relinks, which
                // rebuilds the translation.
                if (initializing) flags[flagTranslate] = value; else SetTranslate(value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to ignore translation key error.
        /// If true the key is used as untranslated text.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if ignore translation error; otherwise, <c>false</c>.
        /// </value>
        public bool IgnoreTranslationError
        {
            get { return flags[flagIgnoreTranslationError]; }
            set
            {
                if (value == IgnoreTranslationError) return;
                flags[flagIgnoreTranslationError] = value;
                // Passed on to a live translator so a change takes effect without relinking.
                if (varTranslator != null) { varTranslator.IgnoreTranslationError = IgnoreTranslationError; }
                UpdateError();
            }
        }

        /// <summary>
        /// Sets the translate.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        private void SetTranslate(bool value)
        {
            // The translator is picked from this flag when linking, so it is torn down, the flag
            // changed, then linked again before values are pushed.
            UnlinkTranslation();
            flags[flagTranslate] = value;
            LinkTranslation();
            Update();
            UpdateError();
        }
        #endregion

        #region ErrorProvider & ErrorMessage
        /// <summary>
        /// Sets the new Error message
        /// there can be 3 errors: LinkError, ValidationError, TranslationError
        /// </summary>
        private string ErrorMessage
        {
            set
            {
                // With no error bit set, or while disabled, the message is always cleared,
                // whatever the caller passed.
                if (bindingError == BindingErrors.None || !Enabled) value = string.Empty;
                if (control != null && control.IsHandleCreated)
                {
                    // An ErrorProvider is created lazily, only when there is a non-empty message
                    // to show.
                    if (value != null && value.Length > 0 & errorProvider == null)
                    {
                        errorProvider = new ErrorProvider();
                        ErrorProviderCreated = true;
                    }
                    // Marshalled to the UI thread when needed, or always when ForceControlInvoke
                    // is on, so SetError never runs on a worker thread.
                    if (control.InvokeRequired || (forceControlInvoke && control.IsHandleCreated))
                        control.BeginInvoke(new SetErrorHandler(SetError), new object[] { value });
                    else SetError(value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the error provider.
        /// </summary>
        /// <value>The error provider.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ErrorProvider ErrorProvider
        {
            get { return errorProvider; }
            set
            {
                string errorMsg = null;
                if (errorProvider != null && control != null)
                {
                    // The current message is moved to the new provider, so swapping providers
                    // keeps a shown error.
                    errorMsg = errorProvider.GetError(control);
                    errorProvider.SetError(control, "");
                    if (ErrorProviderCreated)
                    {
                        errorProvider.Dispose();
                        ErrorProviderCreated = false;
                    }
                }
                errorProvider = value;
                // With no old provider or no control, errorMsg stays null, which clears the error
                // on the new one.
                SetError(errorMsg);
            }
        }

        /// <summary>
        /// Sets the error.
        /// </summary>
        /// <param name="error">The error.</param>
        private void SetError(string error)
        {
            if (errorProvider != null && control != null && control.IsHandleCreated)
            {
                // Docked controls fill their edge, so the icon is pulled inwards by half the width
                // plus 8; for a width of 100 the padding is -58.
                if (control.Dock != DockStyle.None) errorProvider.SetIconPadding(control, -8 - control.Width / 2);
                errorProvider.SetError(control, error);
            }
        }
        #endregion

        #region VarName & Var & link

        /// <summary>
        /// Gets or sets the name of the var.
        /// </summary>
        /// <value>The name of the var.</value>
        public string VarName
        {
            get
            {
                if (varName != null) return varName;
                else if (var != null) return var.FullName;
                else return null;
            }
            set
            {
                // An empty name is treated as null, so "" and null both mean unbound.
                if (value != null && value.Length == 0) value = null;
                if (value == varName) return;
                // During init only the name is kept; ClearVar drops any old variable so EndInit
                // links by name.
                if (initializing)
                {
                    ClearVar();
                    varName = value;
                }
                else
                {
                    SetVarName(value);
                }
            }
        }

        /// <summary>
        /// Sets the name of the var.
        /// </summary>
        /// <param name="value">The value.</param>
        private void SetVarName(string value)
        {
            UnlinkVar();
            if (value != null) LinkVar(value);
        }

        /// <summary>
        /// Gets or sets the var.
        /// </summary>
        /// <value>The var.</value>
        public Variable Var
        {
            get { return var; }
            set
            {
                // Compares references, so an equal but different Variable still relinks.
                if ((object)value == (object)var) return;
                if (initializing)
                {
                    // Clearing also drops varName, so the last of Var or VarName set during init
                    // wins.
                    ClearVar();
                    var = value;
                }
                else
                {
                    SetVar(value);
                }
            }
        }

        /// <summary>
        /// Sets the var.
        /// </summary>
        /// <param name="value">The value.</param>
        private void SetVar(Variable value)
        {
            UnlinkVar();
            if (value != null) LinkVar(value);
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a link error.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is link error; otherwise, <c>false</c>.
        /// </value>
        public bool LinkError
        {
            // Set only when a named variable is not found, or a simple variable's value type does
            // not fit the property type.
            get { return ((BindingErrors.LinkError & bindingError) != 0); }
        }
        /// <summary>
        /// Sets the link error.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        private void SetLinkError(bool value)
        {
            if (value) bindingError |= BindingErrors.LinkError;
            else bindingError &= ~BindingErrors.LinkError;
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a validation error.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is Validation error; otherwise, <c>false</c>.
        /// </value>
        public bool ValidationError
        {
            get { return ((BindingErrors.ValidationError & bindingError) != 0); }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a Translation error.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is Translation error; otherwise, <c>false</c>.
        /// </value>
        public bool TranslationError
        {
            get { return ((BindingErrors.TranslationError & bindingError) != 0); }
        }

        /// <summary>
        /// Sets the validation error.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        private void SetValidationError(bool value)
        {
            if (value) bindingError |= BindingErrors.ValidationError;
            else bindingError &= ~BindingErrors.ValidationError;
        }

        /// <summary>
        /// Sets the translation error.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        private void SetTranslationError(bool value)
        {
            if (value) bindingError |= BindingErrors.TranslationError;
            else bindingError &= ~BindingErrors.TranslationError;
        }

        /// <summary>
        /// Gets a value indicating whether this instance has var type error.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is var type error; otherwise, <c>false</c>.
        /// </value>
        public bool VarTypeError
        {
            get { return ((BindingErrors.VarTypeError & bindingError) != 0); }
        }
        /// <summary>
        /// Sets the var type error.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        private void SetVarTypeError(bool value)
        {
            if (value) bindingError |= BindingErrors.VarTypeError;
            else bindingError &= ~BindingErrors.VarTypeError;
        }
        #endregion

        /// <summary>
        /// Gets or sets the format provider.
        /// </summary>
        /// <value>The format.</value>
        public IFormatProvider FormatProvider
        {
            get { return formatProvider; }
            set
            {
                formatProvider = value;
                Update();
            }
        }

        #region Link & Validate var

        /// <summary>
        /// Unlinks the var.
        /// </summary>
        private void UnlinkVar()
        {
            ClearVar();
            // reset bindingError
            bindingError = BindingErrors.None;

            // unlink translation
            UnlinkTranslation();
            UpdateError();
        }

        /// <summary>
        /// Clears the var.
        /// </summary>
        private void ClearVar()
        {
            // set updateproperty to null handler
            updateProperty = new UpdateHandler(DefUpdateHandler);
            // delete link to variable value
            if (var != null)
            {
                var.ValueChanged -= new EventHandler(Var_ValueChanged);
                var.ValidChanged -= new EventHandler(Var_ValidChanged);
                var = null;
            }
            varName = null;
        }

        /// <summary>
        /// Links the translation.
        /// </summary>
        private void LinkTranslation()
        {
            //  only for SimpleVars
            SimpleVar sVar = var as SimpleVar;
            // Translation applies only to SimpleVar; other variables get none.
            if (sVar == null) return;
            //  first string
            if (sVar.Value.IsString && Translate)
            {
                // String values are translated through a Translator that writes to the bound
                // property itself.
                varTranslator = new Translator(obj, propInfo.Name);
            }
            //  then enum ints
            else if (sVar.Value.IsInt && EnumBinding && sVar.EnumEntries != null)
            {
                // Enum ints use the shared table and are re-rendered when its language changes.
                enumTransTable = TranslationTable.GetTranslationTable(serviceProvider);
                if (enumTransTable != null) enumTransTable.LanguageChanged += new EventHandler(TransTable_LanguageChanged);
            }
            // if Translator not null do init
            if (varTranslator != null)
            {
                // Set up between BeginInit and EndInit so the translator applies all settings at
                // once.
                varTranslator.BeginInit();
                varTranslator.Enabled = Translate;
                varTranslator.TransTable = (Zallevia.Common.Translation.TranslationTable)TranslationTable.GetTranslationTable(serviceProvider);
                varTranslator.ContextVar = sVar;
                varTranslator.IgnoreTranslationError = IgnoreTranslationError;
                varTranslator.EndInit();
            }
        }

        /// <summary>
        /// Unlinks the translation.
        /// </summary>
        private void UnlinkTranslation()
        {
            // remove any translator
            if (varTranslator != null)
            {
                varTranslator.Dispose();
                varTranslator = null;
            }
            // remove eventhandler from enum translation
            if (enumTransTable != null)
            {
                // The handler is removed before dropping the table, so a shared table keeps no
                // reference to this binding.
                enumTransTable.LanguageChanged -= new EventHandler(TransTable_LanguageChanged);
                enumTransTable = null;
            }
        }

        /// <summary>
        /// Checks the type of the value.
        /// </summary>
        /// <returns><c>false</c> if var type is supported; otherwise, <c>true</c>.</returns>
        private bool CheckValueType()
        {
            if (var != null)
            {
                SimpleVar sVar = var as SimpleVar;
                // Non-simple variables count as an unsupported type.
                if (sVar == null) return true;

                if (supportedValueTypes != null)
                {
                    // The type is matched exactly; a subclass of a listed type is not accepted.
                    if (Array.IndexOf(supportedValueTypes, sVar.Value.GetType()) < 0) return true;
                }
            }
            // With no variable, or no type list set, there is never a type error.
            return false;
        }

        /// <summary>
        /// Links the var.
        /// </summary>
        /// <param name="linkVar">The link var.</param>
        private void LinkVar(Variable linkVar)
        {
            //  save link var
            var = linkVar;
            // A type error stops linking: no handler or event is attached, and only the error is
            // shown.
            SetVarTypeError(CheckValueType());
            if (VarTypeError)
            {
                UpdateError();
            }
            else
            {
                SimpleVar sVar = linkVar as SimpleVar;
                // Variables that are not SimpleVar are kept in var but get no handler or events.
                if (sVar != null)
                {
                    //  check property type
                    Type t = propInfo.PropertyType;
                    if (t == typeof(string))
                    {
                        SetLinkError(false);
                        // Translation is set up before the handler so the first Update can already
                        // write translated text.
                        LinkTranslation();  //  init translation for strings
                        updateProperty = new UpdateHandler(UpdateStringProperty);
                        // Binds to the setter by name, so the property needs a setter (public or
                        // not) matching the handler's signature.
                        setDelegate = Delegate.CreateDelegate(typeof(SetStringHandler), obj, propInfo.GetSetMethod(true).Name);
                    }
                    else if (t == typeof(bool))
                    {
                        // A variant variable may hold any type at runtime, so it is never refused
                        // here.
                        SetLinkError(!sVar.IsVariant && !sVar.Value.IsBool);
                        if (!LinkError)
                        {
                            updateProperty = new UpdateHandler(UpdateBoolProperty);
                            setDelegate = Delegate.CreateDelegate(typeof(SetBoolHandler), obj, propInfo.GetSetMethod(true).Name);
                        }
                    }
                    else if (t == typeof(int))
                    {
                        // Any numeric value type fits a numeric property; the value is converted
                        // when read.
                        SetLinkError(!sVar.IsVariant && !sVar.Value.IsInt && !sVar.Value.IsUInt
                          && !sVar.Value.IsLong && !sVar.Value.IsULong
                          && !sVar.Value.IsFloat && !sVar.Value.IsDouble && !sVar.Value.IsDecimal);
                        if (!LinkError)
                        {
                            updateProperty = new UpdateHandler(UpdateIntProperty);
                            setDelegate = Delegate.CreateDelegate(typeof(SetIntHandler), obj, propInfo.GetSetMethod(true).Name);
                        }
                    }
                    else if (t == typeof(long))
                    {
                        SetLinkError(!sVar.IsVariant && !sVar.Value.IsInt && !sVar.Value.IsUInt
                          && !sVar.Value.IsLong && !sVar.Value.IsULong
                          && !sVar.Value.IsFloat && !sVar.Value.IsDouble && !sVar.Value.IsDecimal);
                        if (!LinkError)
                        {
                            updateProperty = new UpdateHandler(UpdateLongProperty);
                            setDelegate = Delegate.CreateDelegate(typeof(SetLongHandler), obj, propInfo.GetSetMethod(true).Name);
                        }
                    }
                    else if (t == typeof(ulong))
                    {
                        SetLinkError(!sVar.IsVariant && !sVar.Value.IsInt && !sVar.Value.IsUInt
                          && !sVar.Value.IsLong && !sVar.Value.IsULong
                          && !sVar.Value.IsFloat && !sVar.Value.IsDouble && !sVar.Value.IsDecimal);
                        if (!LinkError)
                        {
                            updateProperty = new UpdateHandler(UpdateULongProperty);
                            setDelegate = Delegate.CreateDelegate(typeof(SetULongHandler), obj, propInfo.GetSetMethod(true).Name);
                        }
                    }
                    else if (t == typeof(float))
                    {
                        SetLinkError(!sVar.IsVariant && !sVar.Value.IsInt && !sVar.Value.IsUInt
                          && !sVar.Value.IsLong && !sVar.Value.IsULong
                          && !sVar.Value.IsFloat && !sVar.Value.IsDouble && !sVar.Value.IsDecimal);
                        if (!LinkError)
                        {
                            updateProperty = new UpdateHandler(UpdateFloatProperty);
                            setDelegate = Delegate.CreateDelegate(typeof(SetFloatHandler), obj, propInfo.GetSetMethod(true).Name);
                        }
                    }
                    else if (t == typeof(double))
                    {
                        SetLinkError(!sVar.IsVariant && !sVar.Value.IsInt && !sVar.Value.IsUInt
                          && !sVar.Value.IsLong && !sVar.Value.IsULong
                          && !sVar.Value.IsFloat && !sVar.Value.IsDouble && !sVar.Value.IsDecimal);
                        if (!LinkError)
                        {
                            updateProperty = new UpdateHandler(UpdateDoubleProperty);
                            setDelegate = Delegate.CreateDelegate(typeof(SetDoubleHandler), obj, propInfo.GetSetMethod(true).Name);
                        }
                    }
                    else if (t == typeof(decimal))
                    {
                        SetLinkError(!sVar.IsVariant && !sVar.Value.IsInt && !sVar.Value.IsUInt
                          && !sVar.Value.IsLong && !sVar.Value.IsULong
                          && !sVar.Value.IsFloat && !sVar.Value.IsDouble && !sVar.Value.IsDecimal);
                        if (!LinkError)
                        {
                            updateProperty = new UpdateHandler(UpdateDecimalProperty);
                            setDelegate = Delegate.CreateDelegate(typeof(SetDecimalHandler), obj, propInfo.GetSetMethod(true).Name);
                        }
                    }
                    else if (t == typeof(Variant))
                    {
                        SetLinkError(false);
                        updateProperty = new UpdateHandler(UpdateVariantProperty);
                        setDelegate = Delegate.CreateDelegate(typeof(SetVariantHandler), obj, propInfo.GetSetMethod(true).Name);
                    }
                    else
                    {
                        SetLinkError(false);
                        updateProperty = new UpdateHandler(UpdateObjectProperty);
                        // Other types go through reflection; the value is converted with
                        // IConvertible at each update.
                        setDelegate = new MethodInfoInvokeHandler(propInfo.GetSetMethod(true).Invoke);
                    }
                    // set linkvar
                    if (!LinkError)
                    {
                        // Events are attached only when linking succeeded, so a failed link is
                        // never updated by the variable.
                        linkVar.ValueChanged += new EventHandler(Var_ValueChanged);
                        linkVar.ValidChanged += new EventHandler(Var_ValidChanged);
                        var = linkVar;
                    }
                    else updateProperty = new UpdateHandler(DefUpdateHandler);
                    // Pushes the current value at once instead of waiting for the first change.
                    Update();
                    UpdateError();

                }
            }
        }

        /// <summary>
        /// Links the specified var.
        /// </summary>
        /// <param name="name">The name.</param>
        private void LinkVar(string name)
        {
            varName = name;
            // Without a service provider the name is only stored; SetPSP links it once a provider
            // arrives.
            if (serviceProvider != null && varName != null)
            {
                VariableCollection varCol = VariableCollection.GetVariableCollection(serviceProvider);
                Variable linkVar = varCol.TryGetVariable(varName);

                SetLinkError(linkVar == null);
                if (!LinkError)
                {
                    LinkVar(linkVar);
                }
                else
                {
                    UpdateError();
                    // The name is kept so the error text can show it and a later provider can
                    // retry.
                    var = null;
                }
            }

        }

        /// <summary>
        /// Updates the error.
        /// </summary>
        private void UpdateError()
        {
            // Errors are worked out once in EndInit, not after each property set during init.
            if (initializing) return;
            if (!Enabled)
            {
                ErrorMessage = string.Empty;
            }
            else
            {
                //  validation error of var
                if (var != null) SetValidationError(!var.Valid);
                else SetValidationError(false);

                //  set ErrorMessage
                if (control != null)
                {
                    string errorMsg = string.Empty;
                    //  if avail linke error
                    if (LinkError)
                        errorMsg = "Unable to link to Variable '" + varName + "' (not found)!!!";
                    else if (VarTypeError)
                        errorMsg = "Unable to link to Variable '" + varName + "' (type not supported) !!!";
                    //  if validation error
                    else if (ValidationError)
                        errorMsg = var.ValidationErrorMsg;
                    else if (TranslationError && !IgnoreTranslationError)
                        errorMsg = translationErrorMsg;

                    // The error text is itself a translation key, with the variable as context for
                    // the translator.
                    if (errorMsg != null && errorMsg.Length > 0)
                    {
                        // if initialized do direct translation otherwise init translator
                        if (errorTranslator == null) errorTranslator = new Translator(this, "ErrorMessage");

                        errorTranslator.BeginInit();
                        errorTranslator.TransTable = (Zallevia.Common.Translation.TranslationTable)TranslationTable.GetTranslationTable(serviceProvider);
                        errorTranslator.ContextVar = var;
                        errorTranslator.TranslationKey = errorMsg;
                        errorTranslator.EndInit();
                        // The translator writes the translated text to ErrorMessage itself; the
                        // raw text is set here only without a table or when the key did not
                        // translate.
                        if (errorTranslator.TransTable == null || errorTranslator.TranslationError)
                            ErrorMessage = errorMsg;
                    }
                    else ErrorMessage = errorMsg;
                }
            }
        }
        #endregion

        #region ServiceProvider & ValueTypes
        /// <summary>
        /// Gets or sets the service provider.
        /// </summary>
        /// <value>The service provider.</value>
        public IEditorServiceProvider ServiceProvider
        {
            get { return serviceProvider; }
            set
            {
                if (value == serviceProvider) return;
                // SetPSP relinks at once; during init EndInit does that instead.
                if (initializing) serviceProvider = value; else SetPSP(value);
            }
        }

        /// <summary>
        /// Sets the PSP.
        /// </summary>
        /// <param name="editorServiceProvider">The editor service provider.</param>
        private void SetPSP(IEditorServiceProvider editorServiceProvider)
        {
            // store the varname
            string vName = varName;
            // unlink and set new psp
            if (varName != null) UnlinkVar();
            else if (var != null) UnlinkTranslation();
            serviceProvider = editorServiceProvider;
            // if new psp is not null relink varname or unlink var
            if (serviceProvider != null)
            {
                if (vName != null)
                {
                    LinkVar(vName);
                }
                else if (var != null)
                {
                    LinkTranslation();
                    Update();
                    UpdateError();
                }
            }
            //  otherwise on setting PSP to null
            else
            {
                // With no provider a named link stays broken until a new provider is set.
                varName = vName;
                Update();
                UpdateError();
            }
        }

        /// <summary>
        /// Gets or sets the supported value types.
        /// </summary>
        /// <value>The supported value types.</value>
        public Type[] SupportedValueTypes
        {
            // A copy is returned so callers cannot change the list without going through the
            // setter.
            get { return supportedValueTypes == null ? null : (Type[])supportedValueTypes.Clone(); }
            set
            {
                supportedValueTypes = value;
                // Checked again at once, but a variable left unlinked by an earlier type error is
                // not linked again here.
                SetVarTypeError(CheckValueType());
                UpdateError();
            }
        }
        #endregion

        #region EnumBinding & Enabled

        /// <summary>
        /// Gets or sets a value indicating whether this instance is enum binding.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is enum binding; otherwise, <c>false</c>.
        /// </value>
        public bool EnumBinding
        {
            get { return flags[flagEnumBinding]; }
            set
            {
                if (value == EnumBinding) return;
                if (initializing) flags[flagEnumBinding] = value; else SetEnumBinding(value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to enable update immediatly.
        /// </summary>
        /// <value><c>true</c> if binding is enabled; otherwise, <c>false</c>.</value>
        public bool Enabled
        {
            get { return flags[flagEnabled]; }
            set
            {
                // Always pushes the value and error, even when the flag does not change.
                flags[flagEnabled] = value;
                Update();
                UpdateError();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [error provider created].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [error provider created]; otherwise, <c>false</c>.
        /// </value>
        private bool ErrorProviderCreated
        {
            get { return flags[flagErrorProviderCreated]; }
            set { flags[flagErrorProviderCreated] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [force control invoke].
        /// </summary>
        /// <value><c>true</c> if [force control invoke]; otherwise, <c>false</c>.</value>
        public static bool ForceControlInvoke { get { return forceControlInvoke; } set { forceControlInvoke = value; } }
        #endregion

        /// <summary>
        /// Sets the enum binding.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        private void SetEnumBinding(bool value)
        {
            UnlinkTranslation();
            flags[flagEnumBinding] = value;
            LinkTranslation();
            Update();
            UpdateError();
        }
        #endregion

        #region Update
        private void DefUpdateHandler()
        {
        }

        /// <summary>
        /// Updates the bool property.
        /// </summary>
        private void UpdateBoolProperty()
        {
            // Nothing is written to a disposed control.
            if (InvokeDisabled) return;
            bool val = var.Value.BoolValue;
            if (loggingEnable) DoUpdateLog(obj, propInfo, val.ToString());
            if (InvokeRequired) control.BeginInvoke(setDelegate, new object[] { val });
            else ((SetBoolHandler)setDelegate)(val);
        }

        /// <summary>
        /// Updates the int property.
        /// </summary>
        private void UpdateIntProperty()
        {
            if (InvokeDisabled) return;
            int val = var.Value.IntValue;
            if (loggingEnable) DoUpdateLog(obj, propInfo, val.ToString());
            if (InvokeRequired) control.BeginInvoke(setDelegate, new object[] { val });
            else ((SetIntHandler)setDelegate)(val);
        }

        /// <summary>
        /// Updates the long property.
        /// </summary>
        private void UpdateLongProperty()
        {
            if (InvokeDisabled) return;
            long val = var.Value.LongValue;
            if (loggingEnable) DoUpdateLog(obj, propInfo, val.ToString());
            if (InvokeRequired) control.BeginInvoke(setDelegate, new object[] { val });
            else ((SetLongHandler)setDelegate)(val);
        }

        /// <summary>
        /// Updates the ulong property.
        /// </summary>
        private void UpdateULongProperty()
        {
            if (InvokeDisabled) return;
            ulong val = var.Value.ULongValue;
            if (loggingEnable) DoUpdateLog(obj, propInfo, val.ToString());
            if (InvokeRequired) control.BeginInvoke(setDelegate, new object[] { val });
            else ((SetULongHandler)setDelegate)(val);
        }

        /// <summary>
        /// Updates the float property.
        /// </summary>
        private void UpdateFloatProperty()
        {
            if (InvokeDisabled) return;
            float val = var.Value.FloatValue;
            if (loggingEnable) DoUpdateLog(obj, propInfo, val.ToString());
            if (InvokeRequired) control.BeginInvoke(setDelegate, new object[] { val });
            else ((SetFloatHandler)setDelegate)(val);
        }

        /// <summary>
        /// Updates the double property.
        /// </summary>
        private void UpdateDoubleProperty()
        {
            if (InvokeDisabled) return;
            double val = var.Value.DoubleValue;
            if (loggingEnable) DoUpdateLog(obj, propInfo, val.ToString());
            if (InvokeRequired) control.BeginInvoke(setDelegate, new object[] { val });
            else ((SetDoubleHandler)setDelegate)(val);
        }

        /// <summary>
        /// Updates the decimal property.
        /// </summary>
        private void UpdateDecimalProperty()
        {
            if (InvokeDisabled) return;
            decimal val = var.Value.DecimalValue;
            if (loggingEnable) DoUpdateLog(obj, propInfo, val.ToString());
            if (InvokeRequired) control.BeginInvoke(setDelegate, new object[] { val });
            else ((SetDecimalHandler)setDelegate)(val);
        }

        /// <summary>
        /// Updates the string property.
        /// </summary>
        private void UpdateStringProperty()
        {
            SetTranslationError(false);
            // EnumBinding on a string property shows the enum text for the int value instead of
            // the raw value.
            if (EnumBinding && var.EnumEntries != null)
            {
                int val = var.Value.IntValue;
                if (Translate && enumTransTable != null)
                {
                    string[] transError = null;
                    // check for flags
                    string txt = var.EnumEntries.GetTranslatedText(val, (Zallevia.Common.Translation.TranslationTable)enumTransTable, out transError);
                    // Flags enums always take the text, even null; other enums fall back to the
                    // formatted number when no text is found.
                    if (var.EnumEntries.Flags || txt != null)
                    {
                        SetStringValue(txt);
                    }
                    else
                    {
                        SetStringValue(var.Value.ToString(null, formatProvider));
                    }
                    // Lists each key that did not translate, such as "Unable to translate 'A',
                    // 'B'".
                    if (transError != null)
                    {
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        sb.Append("Unable to translate ");
                        for (int i = 0, c = transError.Length; i < c; i++)
                        {
                            sb.Append("'");
                            sb.Append(transError[i]);
                            sb.Append("'");
                            if (i < c - 1) sb.Append(", ");
                        }
                        translationErrorMsg = sb.ToString();
                        SetTranslationError(true);
                    }
                }
                else
                {
                    // Without translation the variable's own text is shown.
                    SetStringValue(((SimpleVar)var).TextValue);
                }
                UpdateError();
            }
            else
            {
                string val = var.Value.ToString(null, formatProvider);
                // With an active translator the value becomes the key, and the translator writes
                // the translated text to the property.
                if (varTranslator != null && varTranslator.Enabled) varTranslator.TranslationKey = val;
                else
                {
                    SetStringValue(val);
                }
            }
        }

        /// <summary>
        /// Sets the value of the string property.
        /// </summary>
        /// <param name="value">The value.</param>
        private void SetStringValue(string value)
        {
            if (InvokeDisabled) return;
            if (loggingEnable) DoUpdateLog(obj, propInfo, value);
            if (InvokeRequired) control.BeginInvoke(setDelegate, new object[] { value });
            else ((SetStringHandler)setDelegate)(value);
        }
        private void UpdateVariantProperty()
        {
            if (InvokeDisabled) return;
            Variant val = var.Value;
            if (loggingEnable) DoUpdateLog(obj, propInfo, val.ToString());
            if (InvokeRequired) control.BeginInvoke(setDelegate, new object[] { val });
            else ((SetVariantHandler)setDelegate)(val);
        }

        /// <summary>
        /// Updates the object property.
        /// </summary>
        private void UpdateObjectProperty()
        {
            if (InvokeDisabled) return;
            // try to convert var.Value to object
            object val = ((IConvertible)var.Value).ToType(propInfo.PropertyType, formatProvider);
            if (loggingEnable) DoUpdateLog(obj, propInfo, val.ToString());
            // MethodInfo.Invoke takes the target and an argument array, so both are passed to
            // BeginInvoke.
            if (InvokeRequired) control.BeginInvoke(setDelegate, new object[] { obj, new object[] { val } });
            else ((MethodInfoInvokeHandler)setDelegate)(obj, new object[] { val });
        }

        /// <summary>
        /// Gets a value indicating whether [invoke disabled].
        /// </summary>
        /// <value><c>true</c> if [invoke disabled]; otherwise, <c>false</c>.</value>
        private bool InvokeDisabled
        {
            // Bindings without a control are never disabled this way.
            get { return (control != null && control.IsDisposed); }
        }

        /// <summary>
        /// Gets a value indicating whether [invoke required].
        /// </summary>
        /// <value><c>true</c> if [invoke required]; otherwise, <c>false</c>.</value>
        private bool InvokeRequired
        {
            // ForceControlInvoke queues every update through BeginInvoke once the handle exists,
            // even on the UI thread.
            get { return (control != null && (control.InvokeRequired || (forceControlInvoke && control.IsHandleCreated))); }
        }

        /// <summary>
        /// Force update from var.
        /// </summary>
        public void Update()
        {
            // Does nothing during init or while disabled; EndInit and Enabled push the value
            // later.
            if (!initializing && Enabled) updateProperty();
        }

        /// <summary>
        /// Logging updates.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="prop">The prop.</param>
        /// <param name="value">The value.</param>
        private void DoUpdateLog(object target, PropertyInfo prop, string value)
        {
            string txt = GetType().Name + ".Update:";
            if (control != null) txt += " <" + control.Name + "." + prop.Name + "> = '";
            else txt += " <" + target.GetType().Name + "." + prop.Name + "> = '";
            txt += value + "'";
            logger.Log(LogLevel.Debug, txt);
        }
        #endregion

        #region Standard Binding helper
        /// <summary>
        /// Updates the binding and enable immediatly.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <param name="varName">var name.</param>
        /// <param name="target">The target.</param>
        /// <param name="property">The property.</param>
        /// <param name="translate">if set to <c>true</c> [translate].</param>
        public static void UpdateBinding(ref VarBinding binding, string varName, object target, string property,
                                   bool translate)
        {
            UpdateBinding(ref binding, varName, target, property, translate, true);
        }
        /// <summary>
        /// Updates the binding.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <param name="varName">var name.</param>
        /// <param name="target">The target.</param>
        /// <param name="property">The property.</param>
        /// <param name="translate">if set to <c>true</c> [translate].</param>
        /// <param name="enabled">if set to <c>true</c> then update now.</param>
        public static void UpdateBinding(ref VarBinding binding, string varName, object target, string property,
                                  bool translate, bool enabled)
        {
            // Targets that are not IEditorService get no binding change, as there is no provider
            // to take.
            IEditorService eS = target as IEditorService;
            if (eS != null)
                UpdateBinding(ref binding, varName, target, property, translate, enabled, eS.ServiceProvider);
        }
        /// <summary>
        /// Updates the binding and enable immediatly.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <param name="varName">var name.</param>
        /// <param name="target">The target.</param>
        /// <param name="property">The property.</param>
        /// <param name="translate">if set to <c>true</c> [translate].</param>
        /// <param name="psp">The PSP.</param>
        public static void UpdateBinding(ref VarBinding binding, string varName, object target, string property,
                                  bool translate, IEditorServiceProvider psp)
        {
            UpdateBinding(ref binding, varName, target, property, translate, true, psp);
        }
        /// <summary>
        /// Updates the binding.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <param name="varName">var name.</param>
        /// <param name="target">The target.</param>
        /// <param name="property">The property.</param>
        /// <param name="translate">if set to <c>true</c> [translate].</param>
        /// <param name="enabled">if set to <c>true</c> then update now.</param>
        /// <param name="psp">The PSP.</param>
        public static void UpdateBinding(ref VarBinding binding, string varName, object target, string property,
                                         bool translate, bool enabled, IEditorServiceProvider psp)
        {
            // A binding is created only when there is a name; a null name with an existing binding
            // unbinds it.
            if (varName != null && binding == null) binding = new VarBinding(target, property);
            if (binding != null)
            {
                try
                {
                    // All settings are grouped in one init block so the link is made once in
                    // EndInit; finally makes sure EndInit runs even if a setter throws.
                    binding.BeginInit();
                    binding.ServiceProvider = psp;
                    binding.VarName = varName;
                    binding.Translate = translate;
                    binding.Enabled = enabled;
                }
                finally { binding.EndInit(); }
            }
        }
        /// <summary>
        /// Updates the binding.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <param name="varName">var name.</param>
        /// <param name="target">The target.</param>
        /// <param name="property">The property.</param>
        /// <param name="translate">if set to <c>true</c> [translate].</param>
        /// <param name="psp">The PSP.</param>
        /// <param name="formatProvider">The format provider.</param>
        public static void UpdateBinding(ref VarBinding binding, string varName, object target, string property,
                                         bool translate, IEditorServiceProvider psp, IFormatProvider formatProvider)
        {
            if (varName != null && binding == null) binding = new VarBinding(target, property);
            if (binding != null)
            {
                try
                {
                    binding.BeginInit();
                    binding.FormatProvider = formatProvider;
                    binding.ServiceProvider = psp;
                    binding.VarName = varName;
                    binding.Translate = translate;
                }
                finally { binding.EndInit(); }
            }
        }
        #endregion

        #region Event handler
        private void Var_ValueChanged(object sender, EventArgs e)
        {
            // Raised by the variable, possibly on a worker thread; the update handlers marshal to
            // the control.
            Update();
        }

        private void Var_ValidChanged(object sender, System.EventArgs e)
        {
            // Error first, so the validation state is current when the value is written.
            UpdateError();
            Update();
        }

        private void control_HandleCreated(object sender, EventArgs e)
        {
            UpdateError();
        }

        #endregion

        #region IDisposable member
        /// <summary>
        /// Releases all resources used by the <see cref="VarBinding"/>.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the resources used by the <see cref="VarBinding"/>.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> called from Dispose.</param>
        protected virtual void Dispose(bool disposing)
        {
            // unlink
            UnlinkVar();
            if (control != null) control.HandleCreated -= new EventHandler(control_HandleCreated);

            // dispose translators
            if (errorTranslator != null) errorTranslator.Dispose();
            if (varTranslator != null) varTranslator.Dispose();

            // cleanup error provider
            SetError(null);
            if (errorProvider != null && ErrorProviderCreated)
            {
                errorProvider.Dispose();
                ErrorProviderCreated = false;
                errorProvider = null;
            }
        }
        #endregion

        /// <summary>
        /// Enum text depends on the language, so it is drawn again when the language changes.
        /// </summary>
        private void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            if (Translate) Update();
        }

        #region ISupportInitialize member
        /// <summary>
        /// Initialize this instance.
        /// </summary>
        public void BeginInit()
        {
            // Calls do not nest: one EndInit ends any number of BeginInit calls.
            if (!initializing) { initializing = true; }
        }
        public void EndInit()
        {
            if (initializing)
            {
                initializing = false;
                // Links by name first, then by variable, otherwise clears everything, each of
                // which also updates value and error.
                if (varName != null) SetVarName(varName);
                else if (var != null) SetVar(var);
                else UnlinkVar();
            }
        }
        #endregion
    }
}
