/*
 * Extends the common translation item so that message parameters become live formulas evaluated
 * against an editor context variable or against global variables from a service provider. Setting
 * ServiceProvider or ContextVar runs UpdateFormulas, which throws away the old formulas, compiles
 * one Formula per parameter and subscribes to its result changes. BuildMessages evaluates those
 * formulas, translates string values of parameters flagged for translation, and formats every
 * message into translatedMessages, one entry per language index. The TranslatedMsg and Translate
 * overrides read that cache under transLock and fall back to the base text when no entry exists.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Translation;

namespace Zallevia.EditorSDK.Translation
{
	/// <summary>
	/// Translated string with option format places
	/// </summary>
	public class TranslationItem : Zallevia.Common.Translation.TranslationItem, IEditorService
	{
		private object transLock = new object();
		/// <summary>
		/// One Formula per parameter, kept in the same order as GetParameters so index i matches
		/// parameters[i] and parameterValues[i].
		/// </summary>
		private ArrayList parameterFormulas;
		/// <summary>
		/// Formatted messages indexed by language; null until BuildMessages has run at least once.
		/// </summary>
		private StringCollection translatedMessages;
		private IEditorServiceProvider serviceProvider;
		private Zallevia.EditorSDK.Data.Variant[] parameterValues;
		private Zallevia.EditorSDK.Data.Variable contextVar;
		/// <summary>
		/// True when a parameter value depends on the translation table, so assigning a table later
		/// must reformat the messages.
		/// </summary>
		private bool rebuildMessages;

		#region constructors

		/// <summary>
		/// Create translated text
		/// </summary>
		/// <param name="messages">Array of possible messages</param>
		public TranslationItem(string[] messages) : base(messages)
		{
			Init();
		}

		/// <summary>
		/// Create translated text
		/// </summary>
		/// <param name="messages">Array of possible messages</param>
		/// <param name="item">Description of text item</param>
		public TranslationItem(string[] messages, ctTranslationItem item) : base(messages, item)
		{
			Init();
		}
		/// <summary>
		/// Create translated text
		/// </summary>
		/// <param name="messages">Array of possible messages</param>
		/// <param name="item">Description of text item</param>
		/// <param name="esc">Escape delimiters</param>
		public TranslationItem(string[] messages, ctTranslationItem item, bool esc) : base(messages, item, esc)
		{
			Init();
		}

		/// <summary>
		/// Create translated text with parameters and unique ID
		/// </summary>
		/// <param name="messages">Array of possible messages</param>
		/// <param name="parameters">Parameters</param>
		/// <param name="id">Unique ID for translation</param>
		public TranslationItem(string[] messages, string id, TransParameter[] parameters) : base(messages, id, parameters)
		{
			Init();
		}

		/// <summary>
		/// Create translated text with placeholders and unique ID
		/// </summary>
		/// <param name="messages">Array of possible messages</param>
		/// <param name="parameters">Parameters</param>
		/// <param name="id">Unique ID for translation</param>
		public TranslationItem(string[] messages, string id, string[] parameters) : base(messages, id, parameters)
		{
			Init();
		}

		/// <summary>
		/// Create translated text with unique ID
		/// </summary>
		/// <param name="messages">Array of possible messages</param>
		/// <param name="id">Unique ID for translation</param>
		public TranslationItem(string[] messages, string id) : base(messages, id)
		{
			Init();
		}

		/// <summary>
		/// Create translated text
		/// </summary>
		/// <param name="messages">Array of possible messages</param>
		/// <param name="parameters">Parameters</param>
		public TranslationItem(string[] messages, string[] parameters) : base(messages, parameters)
		{
			Init();
		}

		#endregion

		public override string TranslatedMsg
		{
			get
			{
				lock (this.transLock)
				{
					// A cached formatted message wins; null means no formulas were built or the
					// language index is outside the cache.
					string res = InnerTranslate(CurrentLanguage);
					if (res != null)
						return res;
					return base.TranslatedMsg;
				}
			}
		}

		protected override string Translate(int language)
		{
			lock (this.transLock)
			{
				string res = InnerTranslate(language);
				if (res != null)
					return res;
				return base.Translate(language);
			}
		}

		private string InnerTranslate(int language)
		{
			// An out-of-range language, including a negative one, returns null so callers fall
			// back to the base translation.
			if (this.translatedMessages != null && language >= 0 && language < this.translatedMessages.Count)
				return this.translatedMessages[language];
			else
				return null;
		}

		///<exclude/>
		public IEditorServiceProvider ServiceProvider
		{
			get { return serviceProvider; }
			set 
			{ 
				serviceProvider = value;
				UpdateFormulas();
			}
		}

		protected override void OnTransTableSet()
		{
			base.OnTransTableSet ();
			// Rebuilds only when a parameter needs the table; messages that need no translation
			// were already formatted in UpdateFormulas.
			if (this.rebuildMessages)
				BuildMessages();
		}

		private CalculatorFactory CalcFactory
		{
			get
			{
				return serviceProvider != null ? 
					(CalculatorFactory)serviceProvider.GetService(typeof(CalculatorFactory)) : null;
			}
		}

		/// <summary>
		/// Get or set context variable.
		/// </summary>
		/// <remarks>Variable context is accessible within format expressions.
		/// A change in context variables is reflected immediately.
		/// </remarks>
		public Zallevia.EditorSDK.Data.Variable ContextVar
		{
			get { return contextVar; }
			set 
			{
				contextVar = value;
				UpdateFormulas();
			}
		}

		public override object Clone()
		{
			TranslationItem copy = (TranslationItem)base.Clone();
			// Init clears the copy's formulas, caches, provider and context, so the clone builds
			// its own formulas once ContextVar or ServiceProvider is set on it.
			copy.Init();
			return copy;
		}

		protected override void Dispose(bool disposing)
		{
			// The provider is cleared first, so the ContextVar setter's UpdateFormulas only
			// unsubscribes and disposes the formulas and builds no new ones.
			serviceProvider = null;
			ContextVar = null;
			base.Dispose (disposing);
		}


		private void Init()
		{
			translatedMessages = null;
			contextVar = null;
			serviceProvider = null;
			parameterValues = null;
			parameterFormulas = null;
		}

		private void BuildMessages()
		{
			lock(transLock)
			{
				Zallevia.Common.Translation.TransParameter[] parameters = GetParameters();
				if (parameterFormulas != null)
				{
					for(int i = 0; i < parameterFormulas.Count; ++i)
					{
						Formula f = (Formula)parameterFormulas[i];
						CalcIndirect ci = f.Result as CalcIndirect;
						// For an indirect result, the variable it points to is checked, so the
						// enum handling below also applies through an indirection.
						SimpleVar sv = ci != null ? ci.SourceVar as SimpleVar : f.Result as SimpleVar;
						Zallevia.EditorSDK.Data.Variant val;
						// An enum-backed variable contributes its display text instead of its raw
						// value.
						if (sv != null && sv.EnumEntries != null)
							val = new VariantString(sv.TextValue);
						else
							val = f.Value;
						// parameters[i] assumes GetParameters still returns at least as many
						// entries as there are formulas.
						if (parameters[i].Translate && val.IsString)
						{
							this.rebuildMessages = true;
							string trans;
                            Zallevia.EditorSDK.Translation.TranslationTable tt = TransTable as Zallevia.EditorSDK.Translation.TranslationTable;
							if (tt != null)
								trans = tt.Translate(val.ToString(), ContextVar);
							else
								if (TransTable != null)
								trans = TransTable.Translate(val.ToString());
							else
								trans = val.ToString();
							// If the table returns null, the untranslated string value is kept.
							if (trans != null)
								val = trans;
						}

						parameterValues[i] = val;
					}
					if (translatedMessages == null)
						translatedMessages = new StringCollection();
					this.translatedMessages.Clear();
					foreach(string s in GetMessages())
					{
						// A null message still takes a slot, so the language index stays aligned
						// with InnerTranslate.
						if (s != null)
						{
							translatedMessages.Add(
								string.Format(VariantFormat.DefaultFormat, s, parameterValues));
						}
						else
						{
							translatedMessages.Add("unable to translate");
						}
					}
				}
			}
		}
	
		protected override void OnLanguageChanged()
		{
			base.OnLanguageChanged ();
			if (HasParameters)
			{
				foreach(Zallevia.Common.Translation.TransParameter p in this.GetParameters())
				{
					if (p.Translate && TransTable != null)
					{
						BuildMessages();
						// One BuildMessages call reformats every parameter, so the loop stops at
						// the first match.
						break;
					}
				}
			}
		}

		private void UpdateFormulas()
		{
			// The old text is captured before the caches are reset, so TextChanged fires only when
			// the visible text actually changes.
			string oldText = TranslatedMsg;
			ClearFormulas();
			this.translatedMessages = null;
			this.parameterValues = null;
			this.parameterFormulas = null;
			rebuildMessages = false;
			if (HasParameters && (serviceProvider != null || contextVar != null))
			{
				Zallevia.Common.Translation.TransParameter[] parameters = GetParameters();
				VariableCollection globVar = null;
				parameterFormulas = new ArrayList();
				parameterValues = new Zallevia.EditorSDK.Data.Variant[parameters.Length];
				if (serviceProvider != null)
					globVar = (VariableCollection)serviceProvider.GetService(typeof(VariableCollection));
				for(int i = 0; i < parameters.Length; ++i)
				{
					Formula f = new Formula(null, null, contextVar);
					string exp = parameters[i].Reference;
					string fmt = parameters[i].Format;
					// Gives the formula text Format("{0:"+F+"}", E), where F is the parameter's
					// format expression and E its reference. If F is "0.00", the composite format
					// becomes {0:0.00}.
					string quote = "\"{0:\"+" + fmt + "+\"}\"";
					rebuildMessages = parameters[i].Translate || rebuildMessages;
					if (contextVar != null)
					{
						// The context variable's global variables take priority over those from
						// the service provider.
						f.GlobalVariables = contextVar.GlobalVariables;
					}
					else if (globVar != null)
					{
						f.GlobalVariables = globVar;
					}
					f.CalcFactory = CalcFactory;
					// Without a context, failed references do not throw and are handled through
					// ResolvingError below.
					f.SuppressResolveException = contextVar == null;
					if (fmt != null)
						f.Expression = "Format(" + quote + ", " + exp + ")";
					else
						f.Expression = exp;
					if (f.ResolvingError == null)
					{
						f.Result.ValueChanged += new EventHandler(formula_ValueChanged);
						f.Result.ValidChanged += new EventHandler(formula_ValueChanged);	
					}
					else
					{
						f.Dispose();
						exp = exp.Replace('"', '\'');
						// An unresolved reference becomes a constant "<reference>" string. Double
						// quotes are swapped for single quotes so the literal stays valid. No
						// change handlers are attached to it.
						f = new Formula("\"<" + exp + ">\"", (VariableCollection)null);
					}
					parameterFormulas.Add(f);
				}
				// Reallocated to match the formula count, which equals parameters.Length because
				// one formula is added per parameter.
				parameterValues = new Zallevia.EditorSDK.Data.Variant[parameterFormulas.Count];
				// If some parameter needs translating and no table exists yet, formatting waits
				// for OnTransTableSet.
				if (TransTable != null || !rebuildMessages)  
					BuildMessages();
			}
			if (oldText != TranslatedMsg)
				OnTextChanged(EventArgs.Empty);
		}

		private void ClearFormulas()
		{
			if (parameterFormulas != null)
			{
				foreach(Formula f in this.parameterFormulas)
				{
					// Detaching before Dispose prevents a disposed formula from calling
					// BuildMessages later.
					f.Result.ValueChanged -= new EventHandler(formula_ValueChanged);
					f.Result.ValidChanged -= new EventHandler(formula_ValueChanged);
					f.Dispose();
				}
				parameterFormulas.Clear();
			}
		}

		private void formula_ValueChanged(object sender, EventArgs e)
		{
			string oldText = TranslatedMsg;
			// Value and validity changes both reformat all messages, not only the one parameter
			// that changed.
			BuildMessages();
			if (oldText != TranslatedMsg)
				OnTextChanged(EventArgs.Empty);
		}


		protected override void OnTranslationPatched()
		{
			// Only items with formulas hold a cache that must be rebuilt. This happens before the
			// base handler runs.
			if (parameterFormulas != null)
				BuildMessages();
			base.OnTranslationPatched ();
		}
	}
}
