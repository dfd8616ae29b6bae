using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Translation;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Check box showing one bit (BitOffset) of an integer variable: checked while the bit is set;
	/// checking or unchecking it sets or clears the bit. Its text is translated when Translate is set.
	/// </summary>
	[ToolboxItem(false)]
	public class FlagEdit : CheckBox, IEditorService
	{
		private Variable checkedVarLink;
		private int bitOffset;
		private bool translate = true;
		private string translationKey;
		private Translator translator;
		private IEditorServiceProvider serviceProvider;
		private bool updating;

		public FlagEdit()
		{
			AutoSize = true;
		}

		public int BitOffset
		{
			get { return bitOffset; }
			set { bitOffset = value; UpdateChecked(); }
		}

		public Variable CheckedVarLink
		{
			get { return checkedVarLink; }
			set
			{
				if (checkedVarLink == value) return;
				if (checkedVarLink != null) checkedVarLink.ValueChanged -= new EventHandler(Var_ValueChanged);
				checkedVarLink = value;
				if (checkedVarLink != null) checkedVarLink.ValueChanged += new EventHandler(Var_ValueChanged);
				UpdateChecked();
			}
		}

		public bool Translate
		{
			get { return translate; }
			set { translate = value; UpdateTranslator(); }
		}

		public IEditorServiceProvider ServiceProvider
		{
			get { return serviceProvider; }
			set { serviceProvider = value; UpdateTranslator(); }
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				if (translator == null || !translator.Initializing)
				{
					// a text set from outside is the key to translate
					if (translator == null || translator.TranslationKey != value) translationKey = value;
				}
				base.Text = value;
			}
		}

		private void UpdateTranslator()
		{
			if (translationKey == null) translationKey = base.Text;
			translator = Translator.Update(this, "Text", translator, translate && serviceProvider != null, translationKey, serviceProvider);
		}

		private void Var_ValueChanged(object sender, EventArgs e)
		{
			if (InvokeRequired)
				BeginInvoke(new MethodInvoker(UpdateChecked));
			else
				UpdateChecked();
		}

		private void UpdateChecked()
		{
			if (checkedVarLink == null || checkedVarLink.Value == null) return;
			updating = true;
			try
			{
				Checked = ((checkedVarLink.Value.LongValue >> bitOffset) & 1) != 0;
			}
			finally
			{
				updating = false;
			}
		}

		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged(e);
			if (updating || checkedVarLink == null || checkedVarLink.Value == null) return;
			long value = checkedVarLink.Value.LongValue;
			long bit = 1L << bitOffset;
			long newValue = Checked ? value | bit : value & ~bit;
			if (newValue != value)
				checkedVarLink.Value = Variant.Factory.Create(checkedVarLink.Value, newValue);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				CheckedVarLink = null;
				if (translator != null) translator.Dispose();
				translator = null;
			}
			base.Dispose(disposing);
		}
	}
}
