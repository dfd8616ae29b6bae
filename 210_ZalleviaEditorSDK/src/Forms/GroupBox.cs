/*
 * Group box whose enabled state can follow a boolean editor variable and which owns a Translator
 * configured through TranslationKey and Translate. ComponentsEnabled cascades into its input child
 * controls and into nested editor group boxes and user controls. Assigning a new ServiceProvider
 * fetches a translation table for it and hands the provider down the child control tree and to the
 * enabled binding. That binding is built only when EnabledVar or EnabledVarLink is first used.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Zallevia.Common.Translation;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Summary description for GroupBox.
	/// </summary>
	public class GroupBox : System.Windows.Forms.GroupBox, IEditorService, IEnabledBinding
	{
		private Data.VarBinding EnabledBinding
		{
			get
			{
				if (enabledBinding == null)
				{
					// Created lazily, taking the provider and Translate setting current at that
					// moment.
					enabledBinding = new Data.VarBinding(this, "ComponentsEnabled");
					enabledBinding.ServiceProvider = editorServiceProvider;
					enabledBinding.Translate = Translate;
				}

				return enabledBinding;
			}
		}

		/// <summary>
		/// Reads true only when both Enabled and the stored flag are true. Setting it touches only
		/// direct children; deeper levels are reached through each nested box's or user control's
		/// own ComponentsEnabled, and other control types are left alone.
		/// </summary>
		public virtual bool ComponentsEnabled
		{
			get
			{
				return Enabled && componentsEnabled;
			}

			set
			{
				componentsEnabled = value;

				foreach (Control c in Controls)
				{
					UserControl uc = c as UserControl;
					GroupBox gb = c as GroupBox;

					if (c is System.Windows.Forms.ButtonBase || c is System.Windows.Forms.ComboBox
						|| c is System.Windows.Forms.TextBoxBase || c is ListBox)
					{
						c.Enabled = value;
					}

					if (uc != null)
						uc.ComponentsEnabled = value;

					if (gb != null)
						gb.ComponentsEnabled = value;
				}
			}
		}

		private System.ComponentModel.Container components;
		private IEditorServiceProvider editorServiceProvider;
		private Translator translator;
		private Data.VarBinding enabledBinding;
		private System.Windows.Forms.ErrorIconAlignment errorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
		private bool componentsEnabled = true;

		public GroupBox(System.ComponentModel.IContainer container)
		{
			// The translator is created before InitializeComponent because TranslationKey and
			// Translate read and write it directly.
			translator = new Translator(this, true);
			container.Add(this);
			InitializeComponent();
		}

		public GroupBox() : base ()
		{
			translator = new Translator(this, true);
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// Passing null through the setter also clears the provider on child editor
				// services and on the binding.
				ServiceProvider = null;
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Obsolete("Use TranslationKey")]
		public string TransKey
		{
			get { return TranslationKey; }
			set { TranslationKey = value; }
		}

		[Category("Editor")]
		[DefaultValue("key")]
		public virtual string TranslationKey
		{
			get { return translator.TranslationKey; }
			set { translator.TranslationKey = value; }
		}

		[Category("Editor")]
		[DefaultValue(System.Windows.Forms.ErrorIconAlignment.MiddleLeft)]
		public System.Windows.Forms.ErrorIconAlignment ErrorIconAlignment
		{
			get { return errorIconAlignment; }
			set { errorIconAlignment = value; }
		}

		[Category("Editor")]
		[DefaultValue(true)]
		public virtual bool Translate
		{
			get { return translator.Enabled; }
			set { translator.Enabled = value;}
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			if (enabledBinding != null)
			{
				// A true Enabled is forced back to false while the bound variable holds false.
				// That assignment raises this handler again with Enabled false, which then reaches
				// the base.
				if (Enabled && enabledBinding.Var != null && !enabledBinding.Var.Value.BoolValue)
				{
					Enabled = false;
				}
				else
				{
					base.OnEnabledChanged (e);
				}
			}
			else
			{
				base.OnEnabledChanged (e);
			}
		}

		#region IEditorService Members
		[Browsable(false)]
		[DefaultValue(null)]
		public virtual IEditorServiceProvider ServiceProvider
		{
			get
			{
				return editorServiceProvider;
			}
			
			set
			{
				if (value != editorServiceProvider)
				{
					editorServiceProvider = value;
					translator.TransTable = Zallevia.Common.Translation.TranslationTable.GetTranslationTable(editorServiceProvider);
					SetServiceProvider(this, editorServiceProvider);

					if (enabledBinding != null)
						enabledBinding.ServiceProvider = value;
				}
			}
		}

		private void SetServiceProvider(Control parent, IEditorServiceProvider editorServiceProvider)
		{
			// Descent stops at each child that implements IEditorService; other children are
			// searched recursively for nested ones.
			foreach (Control c in parent.Controls)
			{
				IEditorService editorService = c as IEditorService;

				if (editorService != null)
					editorService.ServiceProvider = editorServiceProvider;
				else
					SetServiceProvider(c, editorServiceProvider);
			}
		}

		[Category("Editor - Variable Link")]
		[DefaultValue(null)]
		public string EnabledVar
		{
			get { return EnabledBinding.VarName; }
			set 
			{ 
				if (value!= null && value.Length == 0)
					value = null;

				EnabledBinding.VarName = value; 
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Data.BoolVar EnabledVarLink
		{
			// Returns null instead of casting when the binding reports a type error.
			get { return EnabledBinding.VarTypeError ? null : (Data.BoolVar)EnabledBinding.Var; }
			set { EnabledBinding.Var = value; }
		}
		#endregion
	}
}
