/*
 * Drives a control's width, height, left and top from string expressions held in six int
 * variables, two of which carry the parent's client size. Each expression setter refreshes the
 * parent variables, stores the expression on its variable and reapplies the layout. After that,
 * every Layout event of the hooked parent reapplies it. The static GetProperty and SetProperty
 * reach those setters by property name, and SetProperty creates the instance and hooks the parent
 * on first use.
 */
namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Summary description for DynamicLayout.
	/// </summary>
	public class DynamicLayout
	{
		private Data.VariableCollection variables = null;

		private string sizeHeight;
		private string sizeWidth;

		private string locLeft;
		private string locTop;
		
		private System.Windows.Forms.Control control;
		private System.Windows.Forms.Control hookedParent = null;
		bool layoutHandler=false;

		public DynamicLayout(System.Windows.Forms.Control control)
		{
			this.control = control;

			// These names are the keys that UpdateLayout, UpdateParentVars and the setters look
			// up; ParentWidth and ParentHeight have no expression setter of their own.
			variables = new Data.VariableCollection();
			variables.Add(new Data.SimpleVar("int", "ParentWidth"));
			variables.Add(new Data.SimpleVar("int", "ParentHeight"));
			variables.Add(new Data.SimpleVar("int", "Width"));
			variables.Add(new Data.SimpleVar("int", "Height"));
			variables.Add(new Data.SimpleVar("int", "Left"));
			variables.Add(new Data.SimpleVar("int", "Top"));
		}

		public void UpdateLayout()
		{
			if (control.Parent != null)
			{
				UpdateParentVars();

				// A dimension without an expression has the control's current value copied into
				// its variable, so every variable reflects the current geometry before any is
				// applied.
				if (sizeWidth == null)
					variables["Width"].Value = control.Width;

				if (sizeHeight == null)
					variables["Height"].Value = control.Height;

				if (locLeft == null)
					variables["Left"].Value = control.Left;

				if (locTop == null)
					variables["Top"].Value = control.Top;

				control.SuspendLayout();

				// Only dimensions that have an expression are written back, each from its
				// variable's Value cast to int.
				if (sizeHeight != null)
					control.Height = (int)variables["Height"].Value;

				if (sizeWidth != null)
					control.Width = (int)variables["Width"].Value;

				if (locLeft != null)
					control.Left = (int)variables["Left"].Value;

				if (locTop != null)
					control.Top = (int)variables["Top"].Value;

				control.ResumeLayout();
			}
		}

		private void UpdateParentVars()
		{
			if (control.Parent != null)
			{
				variables["ParentWidth"].Value = control.Parent.ClientSize.Width;
				variables["ParentHeight"].Value = control.Parent.ClientSize.Height;
			}
		}

		public static string GetProperty(DynamicLayout layoutService, string serviceProperty)
		{
			// A missing layout object reads as no expression set.
			if (layoutService == null)
				return null;

			// serviceProperty must name a public string property of DynamicLayout, such as
			// SizeWidth or LocTop.
			System.Reflection.PropertyInfo p = layoutService.GetType().GetProperty(serviceProperty);
			return (string)p.GetValue(layoutService, null);
		}

		/// <summary>
		/// Takes the caller's field by ref, so a newly created layout object is stored back into
		/// it.
		/// </summary>
		public static void SetProperty(System.Windows.Forms.Control control, ref DynamicLayout layoutService, string serviceProperty, string newValue)
		{
			// Empty text means no expression, as in the property setters.
			if (newValue != null && newValue.Length == 0)
				newValue = null;

			if (layoutService == null)
			{
				layoutService = new DynamicLayout(control);
				layoutService.RegParentLayoutEventHandler();
			}

			System.Reflection.PropertyInfo p = layoutService.GetType().GetProperty(serviceProperty);
			p.SetValue(layoutService, newValue, null);
		}

		#region Design Time Properties

		public string SizeWidth
		{
			get
			{
				return sizeWidth;
			}

			set
			{
				if (value!=null && value.Length == 0)
					value = null;
				
				// Parent size variables are refreshed before the expression is stored. Setting
				// null makes UpdateLayout copy the control's width back into the variable instead
				// of changing the control.
				UpdateParentVars();
				((Data.SimpleVar)variables["Width"]).Expression = value;
				sizeWidth = value;
				UpdateLayout();
			}
		}

		public string SizeHeight
		{
			get
			{
				return sizeHeight;
			}

			set
			{
				if (value!=null && value.Length == 0)
					value = null;

				UpdateParentVars();
				((Data.SimpleVar)variables["Height"]).Expression = value;
				sizeHeight = value;
				UpdateLayout();
			}
		}


		public string LocLeft
		{
			get
			{
				return locLeft;
			}

			set
			{
				if (value!=null && value.Length == 0)
					value = null;

				UpdateParentVars();
				((Data.SimpleVar)variables["Left"]).Expression = value;
				locLeft = value;
				UpdateLayout();
			}
		}

		public string LocTop
		{
			get
			{
				return locTop;
			}

			set
			{
				if (value!=null && value.Length == 0)
					value = null;

				UpdateParentVars();
				((Data.SimpleVar)variables["Top"]).Expression = value;
				locTop = value;
				UpdateLayout();
			}
		}

		#endregion

		private void Parent_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			UpdateLayout();
		}

		/// <summary>
		/// The handler is hooked at most once at a time. Nothing happens while the control has no parent.
		/// </summary>
		public void RegParentLayoutEventHandler()
		{
			if (control.Parent != null && !layoutHandler)
			{
				// The parent is remembered so that unhooking later detaches from the control that
				// was hooked, even after Parent has changed.
				hookedParent = control.Parent;
				hookedParent.Layout += new System.Windows.Forms.LayoutEventHandler(Parent_Layout);
				// Removing before adding keeps at most one ParentChanged and one Disposed
				// subscription across repeated registrations.
				control.ParentChanged -= new System.EventHandler(Control_ParentChanged);
				control.ParentChanged += new System.EventHandler(Control_ParentChanged);
				control.Disposed -= new System.EventHandler(Control_Disposed);
				control.Disposed += new System.EventHandler(Control_Disposed);
				layoutHandler = true;
			}
		}

		private void UnregParentLayoutEventHandler()
		{
			if (layoutHandler)
			{
				hookedParent.Layout -= new System.Windows.Forms.LayoutEventHandler(Parent_Layout);
				hookedParent = null;
				layoutHandler = false;
			}
		}

		private void Control_ParentChanged(object sender, System.EventArgs e)
		{
			// Moves the Layout subscription from the old parent to the new one; with no new
			// parent, the layout stays unhooked.
			UnregParentLayoutEventHandler();
			RegParentLayoutEventHandler();
		}

		private void Control_Disposed(object sender, System.EventArgs e)
		{
			UnregParentLayoutEventHandler();
			control.ParentChanged -= new System.EventHandler(Control_ParentChanged);
			control.Disposed -= new System.EventHandler(Control_Disposed);
		}
	}
}
