/*
 * A Windows Forms user control base that hands an editor service provider down to its child
 * controls and container components, either at once or deferred until its window handle exists.
 * When the provider changes, the old one is cleaned up and help support is moved to the new one.
 * The provider is then pushed to descendants and to the enabled-state binding, and InitSP runs
 * last. The control also relays ValueChanged from nested data views and forwards UpdateDataModel
 * to them. It builds dotted command names from an ancestor ICommand and cascades a
 * ComponentsEnabled flag that can be bound to a variable by name.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

using System.Runtime.InteropServices;

using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.HelpSupport;

namespace Zallevia.EditorSDK.Forms
{
	#region UserControl

	[
		ComVisible(false),
		PropertyTab(typeof(EditorPropertyTab), PropertyTabScope.Document)
	]
	public class UserControl : System.Windows.Forms.UserControl, IEditorService, IHelpSupport, ICommand, IDataView, IEnabledBinding
	{
		/// <summary>
		/// The static SetServiceProvider looks up a field with this exact name by reflection to
		/// reach non-visual components.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private DynamicLayout layoutService;
		private bool componentsEnabled = true;
		private VarBinding enabledBinding;
		private IEditorServiceProvider serviceProvider;
		/// <summary>
		/// Pending provider; it differs from serviceProvider while a deferred assignment waits for
		/// handle creation.
		/// </summary>
		private IEditorServiceProvider newSP;
		private DataViewEventHandler valueChanged;
		private bool setSpOnHandleCreated;
		private HelpInfo helpInfo;
		private string command;
		private bool extendParentCommand;
		private object linkedVar;

		public UserControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Walks parent.Controls and skips any control marked with the default
		/// PrivateServiceProviderAttribute. IEditorService controls get the provider only when it
		/// differs, and the walk does not descend into them, since their own setter propagates
		/// further, as this class's does. Every other control is recursed into.
		/// </summary>
		public static void SetServiceProvider(Control parent, IEditorServiceProvider editorServiceProvider)
		{
			foreach(Control ctrl in parent.Controls)
				if(TypeDescriptor.GetAttributes(ctrl).Matches(PrivateServiceProviderAttribute.Default))
					continue;
				else
					if(ctrl is IEditorService) 
					{
						IEditorService es = (IEditorService)ctrl;
						if(es.ServiceProvider != editorServiceProvider) es.ServiceProvider = editorServiceProvider;
					}
					else
						SetServiceProvider(ctrl, editorServiceProvider);

			// do this for components too
			System.Reflection.FieldInfo comp = parent.GetType().GetField("components", System.Reflection.BindingFlags.Public|System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance);
			if(comp != null) 
			{
				IContainer c = comp.GetValue(parent) as IContainer;
				if(c != null)
				{
					foreach(object o in c.Components)
						if(TypeDescriptor.GetAttributes(o).Matches(PrivateServiceProviderAttribute.Default))
							continue;
						else
							if(o is IEditorService) 
							{
								IEditorService es = (IEditorService)o;
								if(es.ServiceProvider != editorServiceProvider) es.ServiceProvider = editorServiceProvider;
							}
				}
			}

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Assigning null runs CleanupSP, removes help support and detaches children and
				// the binding before the owned components are disposed.
				ServiceProvider = null; // prepare for desctruction
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// UserControl
			// 
			this.Name = "UserControl";
			this.Size = new System.Drawing.Size(272, 232);
		}
		#endregion

		protected override void OnCreateControl()
		{
			// layoutService stays null until a dynamic layout property is set through
			// DynamicLayout.SetProperty, which receives it by ref.
			if(layoutService != null) layoutService.RegParentLayoutEventHandler();

			base.OnCreateControl();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// Applies a provider that was assigned before the handle existed.
			if(setSpOnHandleCreated) SetServiceProvider();
		}

		#region Dynamic Layout

		[
			Category("Editor - Dynamic Layout"),
			DefaultValue(null),
			EditorControl
		]
		public string SizeWidth
		{
			get { return DynamicLayout.GetProperty(layoutService, "SizeWidth"); }
			set { DynamicLayout.SetProperty(this, ref layoutService, "SizeWidth", value); }
		}

		[
			Category("Editor - Dynamic Layout"),
			DefaultValue(null),
			EditorControl
		]
		public string SizeHeight
		{
			get { return DynamicLayout.GetProperty(layoutService, "SizeHeight"); }
			set { DynamicLayout.SetProperty(this, ref layoutService, "SizeHeight", value); }
		}

		[
			Category("Editor - Dynamic Layout"),
			DefaultValue(null),
			EditorControl
		]
		public string LocLeft
		{
			get { return DynamicLayout.GetProperty(layoutService, "LocLeft"); }
			set { DynamicLayout.SetProperty(this, ref layoutService, "LocLeft", value); }
		}

		[
			Category("Editor - Dynamic Layout"),
			DefaultValue(null),
			EditorControl
		]
		public string LocTop
		{
			get { return DynamicLayout.GetProperty(layoutService, "LocTop"); }
			set { DynamicLayout.SetProperty(this, ref layoutService, "LocTop", value); }
		}

		#endregion
		
		#region EditorService
		[
			Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			DefaultValue(null)
		]
		public virtual IEditorServiceProvider ServiceProvider
		{
			get { return serviceProvider; }
			// With SetSpOnHandleCreated true and no handle yet, only newSP is stored and the
			// getter keeps returning the old provider until OnHandleCreated.
			set
			{
				newSP = value;
				if(!setSpOnHandleCreated || IsHandleCreated) 
					this.SetServiceProvider();
			}
		}

		/// <summary>
		/// Order matters: the old provider is cleaned up and help removed while serviceProvider
		/// still holds it, and only then is the field swapped. Children, binding and InitSP
		/// therefore all see the new value.
		/// </summary>
		private void SetServiceProvider()
		{
			if(newSP == serviceProvider) return;

			if(serviceProvider != null) CleanupSP();

			EditorHelp.RemoveHelpSupport(this, serviceProvider);
			serviceProvider = newSP;

			// HelpInfoAvail tests the field without creating HelpInfo, so help is added only if
			// HelpInfo was already accessed and has a non-empty bookmark.
			if(HelpInfoAvail && helpInfo.Bookmark != null && helpInfo.Bookmark.Length > 0)
				EditorHelp.AddHelpSupport(this, serviceProvider);

			// set SP for contained controls
			SetServiceProvider(this, serviceProvider);
			EnabledBinding.ServiceProvider = newSP;

			if(serviceProvider != null) InitSP();
		}

		protected virtual void CleanupSP()
		{
		}

		protected virtual void InitSP()
		{
			// Runs on every change to a non-null provider, so the font is reset each time.
			this.Font = new Font("Microsoft Sans Serif", 8.25f);
		}
		#endregion
		
		#region IHelpSupport
		[
			Browsable(true),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			Category("Editor - Help"),
			DefaultValue(null),
			EditorControl
		]
		public HelpInfo HelpInfo
		{
			get
			{
				// Reading this property creates the instance, after which HelpInfoAvail is true.
				if(helpInfo == null) helpInfo = new HelpInfo(this, DesignMode);
				return helpInfo;
			}
		}

		[Browsable(false)]
		public bool HelpInfoAvail
		{
			get { return helpInfo != null; }
		}
		#endregion

		#region Command
		[Browsable(false)]
		string ICommand.Command 
		{
			get { return Command; }
		}

		[Browsable(false)]
		bool ICommand.ExtendParentCmd 
		{
			get 
			{ 
				return extendParentCommand;
			}
		}
		
		[Category("Editor-Command"), DefaultValue(""), EditorControl]
		public string Command 
		{
			get 
			{ 
				string myCommand = command;

				// Only the nearest ICommand ancestor is consulted. A non-empty command is
				// prefixed, for example parent "File" and own "Open" give "File.Open". An empty
				// one stops the search and the own command is returned. At design time the
				// unprefixed value is shown.
				if(extendParentCommand && !DesignMode) 
				{
					for(Control parent=Parent; parent != null; parent=parent.Parent)
					{
						ICommand cp = parent as ICommand;
						if(cp != null) 
						{
							string pCommand = cp.Command;
							if(pCommand != null && pCommand.Length > 0)
								return cp.Command+"."+myCommand;
							break;
						}
					}
				}
				return command; 
			}
			set { command = value; }
		}
		
		[Category("Editor-Command"), DefaultValue(false), EditorControl]
		public bool ExtendParentCmd
		{
			get {return extendParentCommand; }
			set {extendParentCommand = value; }
		}
		#endregion

		#region ComponentsEnabled
		[DefaultValue(true)]
		public virtual bool ComponentsEnabled
		{
			// A disabled control always reports false, whatever value was last assigned.
			get {return Enabled && componentsEnabled; } // disable Components if the client is disabled also
			set 
			{
				componentsEnabled = value;
				// Only direct children are visited. Buttons, combo boxes, text boxes and list
				// boxes have Enabled toggled. Nested UserControl and GroupBox instances receive
				// the flag and cascade it themselves. Any other control is neither changed nor
				// recursed into.
				foreach(Control c in Controls)
				{
					UserControl uc = c as UserControl;
					GroupBox gb = c as GroupBox; 

					// set all controls who are not using this property directly and not sub user controls
					if(c is ButtonBase || c is ComboBox || c is TextBoxBase || c is ListBox)
						c.Enabled = value;

					if(uc != null) uc.ComponentsEnabled = value;
					if(gb != null) gb.ComponentsEnabled = value;
				}
			}
		}
		#endregion
		
		#region ShowHelp
		/// <summary>
		/// Does nothing unless HelpInfo has been created and the provider yields an EditorHelp.
		/// </summary>
		public void ShowHelp()
		{
			if(HelpInfoAvail) 
			{
				EditorHelp help = EditorHelp.GetEditorHelp(serviceProvider);
				if(help != null) help.ShowHelp(this);
			}
		}
		#endregion

		#region LinkedVar

		[TypeConverter(typeof(StringConverter)), Browsable(false)]
		public object LinkedVar 
		{ 
			get {return linkedVar;}
			set {linkedVar=value;} 
		}
		[
			Category("Behavior"),
			DefaultValue(false),
			Browsable(true),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public bool SetSpOnHandleCreated
		{
			get { return setSpOnHandleCreated; }
			set { setSpOnHandleCreated = value; }
		}
		#endregion

		#region DataView
		public event DataViewEventHandler ValueChanged
		{
			add
			{
				// The first subscriber attaches a single relay to each nearest IDataView
				// descendant present at that moment. Removing the last one detaches it, which
				// works because a new delegate to the same method and target compares equal.
				if(valueChanged == null) 
					AddValueChangedHandler(this, new DataViewEventHandler(controls_ValueChanged));
				valueChanged += value; 
			}
			remove
			{
				valueChanged -= value;
				if(valueChanged == null)
					RemoveValueChangedHandler(this, new DataViewEventHandler(controls_ValueChanged));
			}
		}

		public void UpdateDataModel()
		{
			UpdateDataModel(this);
		}

		private void controls_ValueChanged(object sender, DataViewEventArgs e)
		{
			// Re-raises with this control as sender, so subscribers see the composite rather than
			// the inner view.
			if(valueChanged != null) valueChanged(this, e);
		}

		/// <summary>
		/// Recursion stops at each IDataView, because a nested view relays its own descendants
		/// through its own event.
		/// </summary>
		private void AddValueChangedHandler(Control control, DataViewEventHandler handler)
		{
			foreach(Control c in control.Controls)
			{
				IDataView dv = c as IDataView;
				if(dv != null) dv.ValueChanged += handler;
				else AddValueChangedHandler(c, handler);
			}
		}

		private void RemoveValueChangedHandler(Control control, DataViewEventHandler handler)
		{
			foreach(Control c in control.Controls)
			{
				IDataView dv = c as IDataView;
				if(dv != null) dv.ValueChanged -= handler;
				else RemoveValueChangedHandler(c, handler);
			}
		}

		/// <summary>
		/// Same traversal as the handler wiring: the nearest data views are updated, and controls
		/// below them are left to those views.
		/// </summary>
		private void UpdateDataModel(Control control)
		{
			foreach(Control c in control.Controls)
			{
				IDataView dv = c as IDataView;
				if(dv != null) dv.UpdateDataModel();
				else UpdateDataModel(c);
			}
		}
		#endregion
		
		#region EnabledVar
		[
			Category("Editor - Variable Link"),
			DefaultValue(null),
			EditorControl
		]
		public string EnabledVar
		{
			get { return EnabledBinding.VarName; }
			set 
			{ 
				// Empty text becomes null to match DefaultValue(null), so the designer treats it
				// as unset.
				if(value != null && value.Length == 0) value = null; 
				EnabledBinding.VarName = value;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BoolVar EnabledVarLink 
		{
			get
			{
				// Returns null instead of failing the cast when the bound variable has the wrong
				// type.
				if(!EnabledBinding.VarTypeError) return (BoolVar)EnabledBinding.Var;
				else return null;
			}
			set {EnabledBinding.Var = value;}
		}
		VarBinding EnabledBinding 
		{
			get
			{
				// Created lazily with the provider current at that time; later provider changes
				// reach it through SetServiceProvider. The binding targets the ComponentsEnabled
				// property by name.
				if(enabledBinding == null) 
				{
					enabledBinding = new VarBinding(this, "ComponentsEnabled");
					enabledBinding.ServiceProvider = serviceProvider;
					enabledBinding.Translate = false;
				}

				return enabledBinding; 
			}
		} 
		#endregion
	}
	#endregion
}
