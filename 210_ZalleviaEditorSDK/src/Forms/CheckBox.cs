using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.HelpSupport;
using Zallevia.EditorSDK.Translation;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Check box bound to a variable (CheckedVar by name or CheckedVarLink): checked while the variable is
	/// true (or not 0); checking/unchecking writes true/false (1/0 for integer variables) into it. The text is
	/// translated (TranslationKey) and EnabledVar enables the box, as with the other editor controls.
	/// </summary>
	public class CheckBox : System.Windows.Forms.CheckBox, IEditorService, IHelpSupport, IEnabledBinding
	{
		private delegate void SetEnabledHandler(bool enabled);

		private readonly Zallevia.Common.Translation.Translator translator;
		private IEditorServiceProvider serviceProvider;
		private string checkedVar;
		private Variable checkedVarLink;
		private bool linkByRef;
		private bool updating;
		private bool translate = true;
		private HelpInfo helpInfo;
		private VarBinding enabledBinding;

		public CheckBox()
		{
			translator = new Zallevia.Common.Translation.Translator(this, true);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				ServiceProvider = null;
				UnlinkVar();
				if (enabledBinding != null) enabledBinding.Dispose();
				translator.Dispose();
			}
			base.Dispose(disposing);
		}

		#region translation

		[Category("Editor"), DefaultValue(null)]
		public string TranslationKey
		{
			get { return translator.TranslationKey; }
			set { translator.TranslationKey = value; }
		}

		[Category("Editor"), DefaultValue(true)]
		public bool Translate
		{
			get { return translate; }
			set
			{
				translate = value;
				translator.Enabled = value;
				if (enabledBinding != null) enabledBinding.Translate = value;
			}
		}

		#endregion

		#region checked variable

		[Category("Editor - Variable Link"), DefaultValue(null)]
		public string CheckedVar
		{
			get { return checkedVar; }
			set
			{
				if (value != null && value.Length == 0) value = null;
				linkByRef = false;
				checkedVar = value;
				LinkVarByName();
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Variable CheckedVarLink
		{
			get { return checkedVarLink; }
			set
			{
				linkByRef = true;
				LinkVar(value);
				checkedVar = value != null ? value.FullName : null;
			}
		}

		private void LinkVarByName()
		{
			if (serviceProvider != null && checkedVar != null && serviceProvider.GlobalVariables != null)
				LinkVar(serviceProvider.GlobalVariables.TryGetVariable(checkedVar));
			else
				LinkVar(null);
		}

		private void LinkVar(Variable var)
		{
			if (var != null && !(var is SimpleVar))
				throw new ArgumentException("A check box supports simple variables only!");
			UnlinkVar();
			checkedVarLink = var;
			if (checkedVarLink != null)
				checkedVarLink.ValueChanged += new EventHandler(Var_ValueChanged);
			RefreshChecked();
		}

		private void UnlinkVar()
		{
			if (checkedVarLink != null)
				checkedVarLink.ValueChanged -= new EventHandler(Var_ValueChanged);
			checkedVarLink = null;
		}

		private void Var_ValueChanged(object sender, EventArgs e)
		{
			if (InvokeRequired)
				BeginInvoke(new MethodInvoker(RefreshChecked));
			else
				RefreshChecked();
		}

		private void RefreshChecked()
		{
			if (checkedVarLink == null || checkedVarLink.Value == null) return;
			Variant v = checkedVarLink.Value;
			bool value = v.IsBool ? v.BoolValue : v.LongValue != 0;
			if (Checked == value) return;
			updating = true;
			try
			{
				Checked = value;
			}
			finally
			{
				updating = false;
			}
		}

		protected override void OnCheckedChanged(EventArgs e)
		{
			if (!updating && checkedVarLink != null && checkedVarLink.Value != null)
			{
				Variant v = checkedVarLink.Value;
				checkedVarLink.Value = v.IsBool ? (Variant)Checked : Variant.Factory.Create(v, Checked ? 1 : 0);
			}
			base.OnCheckedChanged(e);
		}

		#endregion

		#region enabled variable

		private bool InnerEnabled
		{
			get { return Enabled; }
			set
			{
				if (IsHandleCreated)
					BeginInvoke(new SetEnabledHandler(SetEnabled), new object[] { value });
				else
					Enabled = value;
			}
		}

		private void SetEnabled(bool enabled)
		{
			Enabled = enabled;
		}

		private VarBinding EnabledBinding
		{
			get
			{
				if (enabledBinding == null)
				{
					enabledBinding = new VarBinding(this, "InnerEnabled");
					enabledBinding.ServiceProvider = serviceProvider;
					enabledBinding.Translate = Translate;
				}
				return enabledBinding;
			}
		}

		[Category("Editor - Variable Link"), DefaultValue(null)]
		public string EnabledVar
		{
			get { return EnabledBinding.VarName; }
			set
			{
				if (value != null && value.Length == 0) value = null;
				EnabledBinding.VarName = value;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BoolVar EnabledVarLink
		{
			get { return EnabledBinding.VarTypeError ? null : (BoolVar)EnabledBinding.Var; }
			set { EnabledBinding.Var = value; }
		}

		#endregion

		#region service provider and help

		[Browsable(false), DefaultValue(null)]
		public IEditorServiceProvider ServiceProvider
		{
			get { return serviceProvider; }
			set
			{
				if (value == serviceProvider) return;
				EditorHelp.RemoveHelpSupport(this, serviceProvider);
				serviceProvider = value;
				translator.TransTable = TranslationTable.GetTranslationTable(serviceProvider);
				if (enabledBinding != null) enabledBinding.ServiceProvider = value;
				if (!linkByRef) LinkVarByName();
				if (HelpInfoAvail && helpInfo.Bookmark != null && helpInfo.Bookmark.Length > 0)
					EditorHelp.AddHelpSupport(this, serviceProvider);
			}
		}

		[Browsable(true), Category("Editor - Help"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DefaultValue(null)]
		public HelpInfo HelpInfo
		{
			get
			{
				if (helpInfo == null)
					helpInfo = new HelpInfo(this, DesignMode);
				return helpInfo;
			}
		}

		[Browsable(false)]
		public bool HelpInfoAvail
		{
			get { return helpInfo != null; }
		}

		#endregion
	}
}
