using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Specialized;

using Zallevia.Common.Logging;

namespace Zallevia.Common.Translation
{
	/// <summary>
	/// Translates a key via a translation table into a property of a linked object.
	/// </summary>
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))] 
	public class Translator : IDisposable, ISupportInitialize
	{
		private static readonly ILogger logger = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);
		private static readonly bool logDebug = logger.IsLogLevelDebug;
		
		public static void SetTranslationKey(Translator translator, string translationKey)
		{
			if (translator != null) translator.TranslationKey = translationKey;
		}

		public static void SetEnabled(Translator translator, bool enabled)
		{
			if (translator != null) translator.Enabled = enabled;
		}

		private string translationKey = null;
		private TranslationItem transItem = null;
		private TranslationTable transTable = null;
		private object linkedObject = null;
		private PropertyInfo propInfo = null;
		private ErrorProvider errorProvider = null;
		private ErrorIconAlignment errorIconAlignment = ErrorIconAlignment.MiddleLeft;
		private bool initializing = false;
		private Delegate setDelegate = null;

		BitVector32 flags = new BitVector32();
		private const int flagEnabled = 1;
		private const int flagTranslationError = 2;
		private const int flagTranslationKeyChanged = 4;
		private const int flagIgnoreTranslationError = 8;

		private bool disposed = false;

		public event EventHandler TranslationErrorChanged;

		private delegate void SetStringHandler(string val);
		private delegate void SetTranslationErrorDelegate(Control control);

		/// <summary>
		/// Create new instance with unlinked Object
		/// </summary>
		public Translator() : this(null, null)
		{

		}

		/// <summary>
		/// Create new instance and set the Text property at linked Object
		/// </summary>
		/// <param name="obj">Object with the Text property</param>
		public Translator(object obj) : this(obj, "Text")
		{

		}

		/// <summary>
		/// Create new instance and set the Text property at linked Object
		/// </summary>
		/// <param name="obj">Object with the Text property</param>
		public Translator(object obj, bool enabled) : this(obj, "Text")
		{
			Enabled = enabled;
		}

		/// <summary>
		/// Create new instance and set the specified property at linked Object
		/// </summary>
		/// <param name="obj">Object with the specified property</param>
		/// <param name="propertyName">property Name to set at linked Object</param>
		public Translator(object obj, string propertyName)
		{
			flags[flagEnabled] = true;
			if (obj != null)
			{
				linkedObject = obj;
				propInfo = obj.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				setDelegate = Delegate.CreateDelegate(typeof(SetStringHandler), linkedObject, propInfo.GetSetMethod(true).Name);
			   // Explicitly request to be called when the Handle is created. 
				Control c = linkedObject as Control;
				if (c != null) c.HandleCreated += new EventHandler(control_HandleCreated);
			}
			else
			{
				//? need a default setter to avoid exception in BeginInvoke call
				setDelegate = new SetStringHandler(DefaultSetHandler);
			}
		}

		/// <summary>
		/// Create new instance and set the specified property at linked Object
		/// </summary>
		/// <param name="obj">Object with the specified property</param>
		/// <param name="propertyName">property Name to set at linked Object</param>
		public Translator(object obj, string propertyName, bool enabled) : this(obj, propertyName)
		{
			Enabled = enabled;
		}

		~Translator()
		{
			Dispose(false);
		}

		public bool Initializing
		{
			get { return initializing; }
		}

		/// <summary>
		/// Controls setting the property at linked Object.
		/// When disabled the Object property gets not updated.
		/// </summary>
		[Browsable(true),DefaultValue(true)]
		public bool Enabled
		{
			get { return flags[flagEnabled]; }
			set
			{
				if (value != flags[flagEnabled])
				{
					flags[flagEnabled] = value;
					if (!Initializing)
					{
						UpdateTranslationItem();
						Update();
					}
				}
			}
		}

		[Browsable(false)]
		public bool TranslationError
		{
			get { return flags[flagTranslationError]; }
		}

		public bool IgnoreTranslationError
		{
			get
			{
				return flags[flagIgnoreTranslationError];
			}
			set
			{
				if (value == IgnoreTranslationError)
					return;
				flags[flagIgnoreTranslationError] = value;
				UpdateError();
			}
		}

		protected void SetTranslationError(bool translationError)
		{
			if ((TranslationError != translationError) || (TranslationKeyChanged))
			{
				flags[flagTranslationError] = translationError;
				TranslationKeyChanged = false;
				UpdateError();
				OnTranslationErrorChanged(EventArgs.Empty);
			}
		}

		private void UpdateError()
		{
			if (!IgnoreTranslationError)
			{
				Control control = linkedObject as Control;
				if ((control != null) && control.IsHandleCreated)
				{
					if (control.InvokeRequired)
						control.BeginInvoke(new SetTranslationErrorDelegate(InnerSetTranslationError), new object[] { control });
					else
						InnerSetTranslationError(control);
				}
			}
		}

		private void InnerSetTranslationError(Control control)
		{
			if (TranslationError)
			{
				if (errorProvider == null)
					errorProvider = new ErrorProvider();
				if (control.Dock != DockStyle.None)
					errorProvider.SetIconPadding(control, -8 - control.Width / 2);
				errorProvider.SetError(control, "Unable to translate '" + translationKey + "'");
				errorProvider.SetIconAlignment(control, errorIconAlignment);
			}
			else
				if (errorProvider != null)
					errorProvider.SetError(control, string.Empty);
		}

		/// <summary>
		/// Raise the <see cref="TranslationErrorChanged"/> event.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnTranslationErrorChanged(System.EventArgs e)
		{
			if (TranslationErrorChanged != null)
				TranslationErrorChanged(this, e);
		}

		/// <summary>
		/// Untranslated Key for translated Text
		/// </summary>
		[Browsable(true), DefaultValue((string)null)]
        public string TranslationKey
		{
			get
			{ 
				return translationKey; 
			}
			set
			{
				translationKey = value;
				TranslationKeyChanged = true;
				if (!Initializing)
				{
					UpdateTranslationItem();
					Update();
				}
			}
		}

		private bool TranslationKeyChanged
		{
			get { return flags[flagTranslationKeyChanged]; }
			set { flags[flagTranslationKeyChanged] = value; }
		}

		/// <summary>
		/// Translation Table to use
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TranslationTable TransTable
		{
			get { return transTable; }
			set
			{
				if (value != transTable)
				{
					transTable = value;
					if (!Initializing)
					{
						UpdateTranslationItem();
						Update();
					}
				}
			}
		}

		[Browsable(true), DefaultValue(ErrorIconAlignment.MiddleLeft)]
		public ErrorIconAlignment ErrorIconAlignment
		{
			get { return errorIconAlignment; }
			set
			{
				errorIconAlignment = value;
				Control c = linkedObject as Control;
				if ((c != null) && (errorProvider != null))
					errorProvider.SetIconAlignment(c, errorIconAlignment);
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ErrorProvider ErrorProvider
		{
			get { return errorProvider; }
			set
			{
				Control c = linkedObject as Control;
				string err = null;
				if ((errorProvider != null) && (c != null))
				{
					err = errorProvider.GetError(c);
					errorProvider.SetError(c, "");
				}
				errorProvider = value;
				if ((errorProvider != null) && (c != null))
					errorProvider.SetError(c, err);
			}
		}

		public override string ToString()
		{
			if (translationKey == null)
				return "<key not set>";

			string s = "'" + translationKey + "'";
			if (!Enabled)
				s = "(" + s + ")";
			return s;
		}

		/// <summary>
		/// Translation Item with current language
		/// </summary>
		public TranslationItem TransItem
		{
			get { return transItem; }
		}

		protected virtual void SetTransItem(TranslationItem item)
		{
			if (transItem != null)
				transItem.TextChanged -= new EventHandler(TransItem_TextChanged);
			transItem = item;
			if (transItem != null)
				transItem.TextChanged += new EventHandler(TransItem_TextChanged);
		}

		/// <summary>
		/// Linked Object with target property
		/// </summary>
		public object Object { get { return linkedObject; } }

		protected virtual void UpdateTranslationItem()
		{
			if ((TransTable != null)
				 && (Enabled) && (TranslationKey != null)
				 && (TranslationKey.Length > 0))
			{
				SetTransItem(transTable[translationKey]);
				SetTranslationError(TransItem == null);
			}
			else
			{
				SetTransItem(null);
				SetTranslationError(false);
			}
		}

		/// <summary>
		/// Translate the current TranslationKey to the Object property.
		/// </summary>
		public void Update()
		{
			if (propInfo == null)
				return;
			if (((transItem == null) || !Enabled) && !TranslationError && translationKey != string.Empty)
				return;

			string text;
			if ((transItem != null) && Enabled)
				text = transItem.TranslatedMsg;
			else
				text = translationKey;

			Control c = linkedObject as Control;
			if (c != null)
			{
				if (c.IsDisposed)
					return;

				if (logDebug)
					DoUpdateLog(c, propInfo, text);

				if (!c.InvokeRequired)
					propInfo.SetValue(c, text, null);
				else
					c.BeginInvoke(setDelegate, new object[] { text });
			}
			else
			{
				if (logDebug)
					DoUpdateLog(linkedObject, propInfo, text);

				propInfo.SetValue(linkedObject, text, null);
			}
		}

		private void DoUpdateLog(object target, PropertyInfo prop, string value)
		{
			Control c = target as Control;
			string msg = GetType().Name + ".UpdateTargetProperty:";
			if (c != null)
				msg = msg + " <" + c.Name + "." + prop.Name + "> = '";
			else
				msg = msg + " <" + target.GetType().Name + "." + prop.Name + "> = '";
			msg = msg + value + "'";
			logger.Log(LogLevel.Debug, msg);
		}

		protected virtual void TransItem_TextChanged(object sender, EventArgs e)
		{
			Update();
		}

		private void control_HandleCreated(object sender, System.EventArgs e)
		{
			// Set error icon if TranslationError set before Handle is created. 
			UpdateError();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					Enabled = false;
					Control c = linkedObject as Control;
					if (c != null)
					{
						c.HandleCreated -= new EventHandler(control_HandleCreated);
					}
					if ((errorProvider != null) && (c != null))
						errorProvider.SetError(c, null);
					// releasing the key updates the linked control: only while it is there, not from the finalizer
					TransTable = null;
					TranslationKey = null;
				}
				propInfo = null;
				linkedObject = null;
				disposed = true;
			}
		}

		private void DefaultSetHandler(string value)
		{
			// default Handler - do nothing
		}

		#region ISupportInitialize Members

		public void BeginInit()
		{
			initializing = true;
		}

		public void EndInit()
		{
			initializing = false;
			UpdateTranslationItem();
			Update();
		}

		#endregion
	}
}
