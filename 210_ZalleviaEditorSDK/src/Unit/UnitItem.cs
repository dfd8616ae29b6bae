/*
 * Describes a unit: a text key, display, edit and print formats, and a scaling factor that is
 * either fixed or computed from an expression held by an inner SimpleVar. When that variable's
 * value changes, the factor is updated and FactorChanged is raised. Setting ServiceProvider binds
 * the variable to the provider's global variables, looks the text up in the provider's
 * TranslationTable and reapplies the expression. TextChanged is raised when a translation is found
 * or its text changes. Whenever assigning the expression throws VarException, the factor falls
 * back to 1.
 */
using System;
using System.Xml.Serialization;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Translation;


namespace Zallevia.EditorSDK.Unit
{
	/// <summary>
	/// UnitItem Class
	/// </summary>
	[Serializable]
	public class UnitItem : IEditorService
    {
		private string text;
		private VariantFormat displayFormat;
		private VariantFormat editFormat;
		private VariantFormat printFormat;
		private double factor;
		private string factorExpression;
		private SimpleVar innerFactorVar;
		private TranslationItem transItem;
		private IEditorServiceProvider serviceProvider;


		/// <summary>
		/// Default-Constructor of UnitItem
		/// </summary>
		/// <remarks>Don´t use it</remarks>
		private UnitItem()
		{	
			// Every constructor chains here, so the inner variable and its ValueChanged
			// subscription always exist.
			innerFactorVar = new SimpleVar("double", "UnitItemFactor");
			innerFactorVar.ValueChanged += new EventHandler(InnerFactorVar_ValueChanged);
		}

		private UnitItem(string text, string displayFormat, string editFormat, string printFormat) : 
            this(text, new VariantFormat(displayFormat), new VariantFormat(editFormat), new VariantFormat(printFormat))
		{				
		}

		private UnitItem(string text, VariantFormat displayFormat, VariantFormat editFormat, VariantFormat printFormat) : 
            this()
		{
			this.text = text;
			this.displayFormat = displayFormat;
			this.editFormat = editFormat;
			this.printFormat = printFormat;
		}

		/// <summary>
		/// Constructor of class UnitItem.
		/// </summary>
		/// <param name="text">Displayed text</param>
		/// <param name="displayFormat">format to display</param>
		/// <param name="editFormat">format to edit</param>
		/// <param name="printFormat">format to print</param>
		/// <param name="factorExpression">expression for factor calulation</param>
		public UnitItem(string text, VariantFormat displayFormat, VariantFormat editFormat, VariantFormat printFormat, string factorExpression) : 
            this(text, displayFormat, editFormat, printFormat)
		{		

			// The expression is stored even if assigning it fails, so the ServiceProvider setter
			// can retry once global variables are bound.
			this.factorExpression = factorExpression;

			try
			{
				// On success the factor reaches SetFactor through ValueChanged, if the variable
				// raises it; on VarException it is set directly to 1 without any event.
				this.innerFactorVar.Expression = this.factorExpression;
			}
			catch(VarException)
			{
				this.factor = 1.0;
			}

		}
        
        public UnitItem(string text, string displayFormat, string editFormat, string printFormat, string factorExpression) : 
            this(text, new VariantFormat(displayFormat), new VariantFormat(editFormat), new VariantFormat(printFormat), factorExpression)
		{
		}

		/// <summary>
		/// With a fixed factor, factorExpression stays null, and UpdateFactorExpression later
		/// assigns that null to the inner variable.
		/// </summary>
		public UnitItem(string text, VariantFormat displayFormat, VariantFormat editFormat, VariantFormat printFormat, double factor) : 
            this(text, displayFormat, editFormat, printFormat)
		{	
            this.factor = factor;
		}

		public UnitItem(string text, string displayFormat, string editFormat, string printFormat, double factor) : 
            this(text, displayFormat, editFormat, printFormat)
		{	
            this.factor = factor;
		}
       

		internal event EventHandler FactorChanged;
        internal event EventHandler TextChanged;




		/// <summary>
		/// Reapplies the stored expression. On VarException it uses SetFactor(1), so if the factor
		/// was, say, 2.5, it becomes 1 and FactorChanged fires.
		/// </summary>
		private void UpdateFactorExpression()
		{
			try
			{
				innerFactorVar.Expression = factorExpression;
			}
			catch(VarException)
			{
				this.SetFactor(1);
			}
		}
#region properties

		public string Text
		{
			get { return text;}
		}


		/// <summary>
		/// Without a matched translation item, this returns a message quoting the untranslated
		/// text.
		/// </summary>
		public string TranslatedText
		{
			get 
			{ 
				if(transItem != null)
					return transItem.TranslatedMsg; 
				else 
					return "Unable to translate \"" + text + "\"";
			}
		}

		/// <summary>
		/// Stays true until the ServiceProvider setter finds the text in a TranslationTable.
		/// </summary>
		public bool TranslationError
		{
			get { return (transItem == null); }
		}
		public int DisplayPrecision
		{
			get { return displayFormat.Precision;}
		}

		public int EditPrecision
		{
			get{ return editFormat.Precision; }
		}

		public int PrintPrecision
		{
			get{ return printFormat.Precision; }
		}

		public string DisplayFormatString
		{
			get{ return displayFormat.FormatString; }
		}

		public string EditFormatString
		{
			get{ return editFormat.FormatString; }
		}

		public string PrintFormatString
		{
			get{ return printFormat.FormatString; }
		}

        public VariantFormat DisplayFormat
        {
            get { return this.displayFormat; }
        }

        public VariantFormat EditFormat
        {
            get { return this.editFormat; }
        }

        public VariantFormat PrintFormat
        {
            get { return this.printFormat; }
        }

        public double Factor
		{
			get { return factor; }
		}

        /// <summary>
        /// Raises FactorChanged only on a real change, so setting the same value again is silent.
        /// </summary>
        private void SetFactor(double factor)
		{
			if(factor != this.factor)
			{
				this.factor = factor;
				this.OnFactorChanged(EventArgs.Empty);
			}
		}

		public IEditorServiceProvider ServiceProvider
		{
			set
            {
				// Clears the expression and unhooks the old translation item first, so the
				// previous provider's item no longer raises TextChanged on this unit.
				innerFactorVar.Expression = null;
				if(transItem != null)
				{
					transItem.TextChanged -= new EventHandler(TransItem_TextChanged);
					transItem = null;
				}
				
				serviceProvider = value;
				
				if(serviceProvider != null)
				{
					innerFactorVar.GlobalVariables = serviceProvider.GlobalVariables;

					TranslationTable tt =	(TranslationTable) serviceProvider.GetService(typeof(TranslationTable));
					
					if(tt != null)
					{
						// The unit's text is the lookup key; an absent key leaves transItem null
						// and TranslationError true.
						if(tt.Contains(text))
						{
							transItem = (TranslationItem) tt[text];
							transItem.TextChanged += new EventHandler(TransItem_TextChanged);
							// Notifies listeners now, because TranslatedText has just switched
							// from the fallback message to the translation.
							this.OnTextChanged(EventArgs.Empty);
						}
					}
				}
				
				else
				{
					innerFactorVar.GlobalVariables = null;
				}
				
				// This runs last so the expression is evaluated against the newly bound globals;
				// if it throws VarException, the factor becomes 1.
				UpdateFactorExpression();
			}
			get{	return serviceProvider;	}
		}
#endregion properties
        #region handlers

		/// <summary>
		/// Reads the inner variable's DoubleValue and passes it to SetFactor, which raises
		/// FactorChanged only on change.
		/// </summary>
		void InnerFactorVar_ValueChanged(object sender, System.EventArgs e)
		{
			this.SetFactor(innerFactorVar.Value.DoubleValue);
		}

		protected virtual void OnFactorChanged(EventArgs e)
		{
			if (FactorChanged != null)
				FactorChanged(this, e);
		}

		void TransItem_TextChanged(object sender, EventArgs e)
		{
			this.OnTextChanged(EventArgs.Empty);
		}

		protected virtual void OnTextChanged(EventArgs e)
		{
			if (TextChanged != null)
				TextChanged(this, e);
		}

        #endregion handlers
	}

}
