using System;
using System.ComponentModel;
using Zallevia.EditorSDK.Data;


namespace Zallevia.EditorSDK.Translation
{
	/// <summary>
	/// Translation component, which translates text..
	/// </summary>
	public class Translator : Zallevia.Common.Translation.Translator
	{
		/// <summary>Editor filter mask (see Label.ControlMode) of the Translate property: auto, static text, enum binding.</summary>
		public const int EditorFilter = 1 | 2 | 32;
		/// <summary>Editor filter mask of the translation key: auto and static text.</summary>
		public const int EditorFilterKey = 1 | 2;

		#region constructors -----------------------

		/// <summary>
		/// Create translation component, which translates desired value.
		/// </summary>
		public Translator()
		{
		}

		/// <summary>
		/// Create translation component for the given object.<BR>
		/// If system error occurs, then throw exception
		/// </summary>
		/// <param name="obj">
		/// Owner of property, will be translated</param>
		public Translator(object obj) 
			:base(obj)
		{
		}

		/// <summary>
		/// Create translation component, which will translate desired property of object.
		/// If system error occurs, then throw exception
		/// </summary>
		/// <param name="obj">
		/// Owner of property, will be translated</param>
		/// <param name="enabled">
		/// Enable/ disable translation of property</param>
		/// <exception cref="Zallevia.Common.ErrorException">
		/// Property was not stated.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// Owner or propertyName is null.
		/// </exception>
		/// <exception cref="AmbiguousMatchException">
		/// More properties with same name.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// Translated property is indexed property.Indexed properties cannot be translated.<br/>
		/// Translated property cannot be write only property.<br/>
		/// Translated property must have return type string.
		/// If translate is disabled, then Family and GetMemberToTranslate can be empty.
		/// </exception>
		/// <remarks>If translation component is disabled, then component returns property without translation. 
		/// On design time component does not work.
		/// </remarks>
		public Translator(object obj, bool enabled) 
			:base(obj, enabled)
		{	
		}

		/// <summary>
		/// Create translation component, which will translate desired property of object. 
		/// PropertyName starts with '!' or with '!!'.<br/>
		/// If system error occurs, then throw exception
		/// </summary>
		/// <param name="obj">Owner of property, will be translated</param>
		/// <param name="propertyName">Name of translated property for object</param>
		/// <exception cref="Zallevia.Common.ErrorException">
		/// Property was not stated.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// Owner or propertyName is null.
		/// </exception>
		/// <exception cref="AmbiguousMatchException">
		/// More properties with same name.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// - Translated property is indexed property.Indexed properties cannot be translated.<br/>
		/// - Translated property cannot be write only property.<br/>
		/// - Translated property must have return type string.<br/>
		/// - Unknown translated member. System don't know, how translate.
		/// </exception>
		/// <remarks>If translation component is disabled, then component returns property without translation. 
		/// On design time component does not work.
		/// </remarks>
		public Translator(object obj, string propertyName) 
			:base(obj, propertyName)
		{
		}

		/// <summary>
		/// Create translation component, which will translate desired property of object. PropertyName starts with '!' or with '!!'..<br/>
		/// If system error occurs, then throw exception
		/// </summary>
		/// <param name="obj">
		/// Owner of property, will be translated</param>
		/// <param name="propertyName">
		/// Name of translated property for object</param>
		/// <param name="enabled">
		/// Enable/ disable translation of property</param>
		/// <exception cref="Zallevia.Common.ErrorException">
		/// Property was not stated.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// Owner or propertyName is null.
		/// </exception>
		/// <exception cref="AmbiguousMatchException">
		/// More properties with same name.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// Translated property is indexed property.Indexed properties cannot be translated.<br/>
		/// Translated property cannot be write only property.<br/>
		/// Translated property must have return type string.<br/>
		/// If translate is disabled, then  Family and GetMemberToTranslate can be empty.
		/// </exception>
		/// <remarks>If translation component is disabled, then component returns property without translation. 
		/// On design time component does not work.
		/// </remarks>
		public Translator(object obj, string propertyName, bool enabled) 
			:base(obj, propertyName, enabled)
		{
		}
		#endregion
		
		#region Static methods
		/// <summary>
		/// Add/remove translator for object or update parameters of translator
		/// </summary>
		/// <param name="target">Owner of translated property</param>
		/// <param name="property">Name of translated propery</param>
		/// <param name="translator">Translator</param>
		/// <param name="translate">Enable/disable translation</param>
		/// <param name="key">Translation key</param>
		/// <param name="psp">Editor service provider</param>
		/// <returns>New translator</returns>
		public static Translator Update(object target, string property, Translator translator, bool translate, string key, IEditorServiceProvider psp)
		{
			// The single & still requires both conditions; a translator is only created when a key
			// is given, translation is on and none exists yet.
			if (key != null & translate && translator == null)
			{
				translator = new Translator(target, property);
			}
			else if (key == null && !translate && translator != null)
			{
				translator.Dispose();
				translator = null;
			}
			if (translator != null)
			{
				// The settings are grouped in BeginInit and EndInit so the translator is refreshed
				// once instead of after each assignment.
				translator.BeginInit();
				translator.TranslationKey = key;
				translator.Enabled = translate;
				// The table is looked up from the provider on every call, so a changed provider is
				// picked up here.
				translator.TransTable = TranslationTable.GetTranslationTable(psp);
				translator.EndInit();
			}
			return translator;
		}
		#endregion
		
		private Zallevia.EditorSDK.Data.Variable contextVar;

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
				if (!Initializing)
				{
					// Passes the context straight to the current item only when it is a clone
					// from UpdateTranslationItem; shared table items are left untouched.
					TranslationItem transItem = TransItem as TranslationItem;
					if (transItem != null && transItem.Cloned)
						transItem.ContextVar = value;
					Update();
				}
			}
		}

		/// <summary>
		/// Only items with parameters need a private copy bound to this translator's context.
		/// Sharing the table entry would let one owner's context change another owner's text.
		/// </summary>
		protected override void UpdateTranslationItem()
		{
			if (ContextVar != null && TransTable != null && Enabled && TranslationKey != null && TranslationKey.Length > 0)
			{
				TranslationItem ti = TransTable[TranslationKey] as TranslationItem;
				if (ti != null && ti.HasParameters)
				{
					ti = (TranslationItem)ti.Clone();
					ti.ContextVar = ContextVar;
					ti.TransTable = TransTable;
					SetTransItem(ti);
					// The clone always counts as a successful translation, even if some parameter
					// expressions failed to resolve; those show as placeholders in angle brackets.
					SetTranslationError(false);
				}
				else
				{
					base.UpdateTranslationItem();
				}
			}
			else
			{
				base.UpdateTranslationItem();
			}
		}

		/// <summary>
		/// Only cloned items are owned by this translator and disposed here. Items taken straight
		/// from the table are left alone because others may share them.
		/// </summary>
		protected override void SetTransItem(Zallevia.Common.Translation.TranslationItem transItem)
		{
			if (TransItem != null && TransItem.Cloned)
				TransItem.Dispose();
			base.SetTransItem(transItem);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Passing null through the setter also unbinds the context on the current item
				// before base disposal.
				ContextVar = null;
			}
			base.Dispose (disposing);
		}
	}
}
