/*
 * A WinForms panel that adds designer-editable dynamic layout expressions, editor help
 * registration and passing an editor service provider down to its children. The four layout
 * properties hand their strings to DynamicLayout helpers through a field passed by ref.
 * OnCreateControl registers that object's parent layout handler once the control is created.
 * Setting ServiceProvider moves help support from the old provider to the new one, forwards the
 * provider through UserControl.SetServiceProvider, and wraps the change in the CleanupSP and
 * InitSP hooks. Dispose sets the provider to null, so this cleanup also runs on teardown.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Zallevia.EditorSDK.HelpSupport;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Summary description for Panel.
	/// </summary>
  [ComVisible(false)]
	public class Panel : System.Windows.Forms.Panel, IHelpSupport, IEditorService
	{
		/// <summary>
		/// This field is passed by ref to DynamicLayout.SetProperty, which may therefore assign it.
		/// GetProperty and OnCreateControl read whatever it holds, and OnCreateControl checks it
		/// for null.
		/// </summary>
		DynamicLayout service = null;
    
		private IEditorServiceProvider serviceProvider;

		private System.ComponentModel.Container components = null;
		private HelpInfo helpInfo;
		
		
		/// <summary>
        /// Constructs a new <see cref="Panel"/> instance and uses the
        /// InitializeComponent method to initialize its components.
        /// </summary>
		public Panel()
		{
      InitializeComponent();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
        // Assigning through the setter rather than the field runs CleanupSP and help removal for
        // the current provider.
        ServiceProvider = null; // force cleanup of event registrations 
        
				if( components != null ) components.Dispose();
					
			}
			base.Dispose( disposing );
		}


    #region Component Designer generated code
        /// <summary>
        /// InitializeComponent. Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
		}

        
        /// <summary>
        /// OnPaint - do custom painting here
        /// </summary>
        /// <param name="pe"></param>
	    protected override void OnPaint(PaintEventArgs pe)
	    {
		    base.OnPaint(pe);
	    }
		#endregion


    protected override void OnCreateControl()
    {
      // Registration happens here only if a layout property was set before the control was
      // created. Panels without dynamic layout skip it.
      if (service != null)
        service.RegParentLayoutEventHandler();

      base.OnCreateControl();
    }

		#region Dynamic Layout
		
        /// <summary>
        /// SizeWidth property
        /// </summary>
        [Category("Editor - Dynamic Layout"),
		DefaultValue(null)]
		public string SizeWidth
		{
			get
			{
				return DynamicLayout.GetProperty(service, "SizeWidth");
			}
			set
			{
				// All four layout setters follow this pattern and differ only in the property name
				// string, which must match the name used in the matching getter.
				DynamicLayout.SetProperty(this, ref service, "SizeWidth", value);
			}
		}


        /// <summary>
        /// SizeHeight property
        /// </summary>
		[Category("Editor - Dynamic Layout"),
		DefaultValue(null)] 
		public string SizeHeight
		{
			get
			{
				return DynamicLayout.GetProperty(service, "SizeHeight");
			}
			set
			{
				DynamicLayout.SetProperty(this,  ref service, "SizeHeight", value);
			}
		}


        /// <summary>
        /// LocLeft property
        /// </summary>
		[Category("Editor - Dynamic Layout"),
		DefaultValue(null)] 
		public string LocLeft
		{
			get
			{
				return DynamicLayout.GetProperty(service, "LocLeft");
			}
			set
			{
                DynamicLayout.SetProperty(this, ref service, "LocLeft", value);
			}
		}

        /// <summary>
        /// LocTop property
        /// </summary>
		[Category("Editor - Dynamic Layout"),
		DefaultValue(null)]
        public string LocTop
		{
			get
			{
				return DynamicLayout.GetProperty(service, "LocTop");
			}
			set
			{
				DynamicLayout.SetProperty(this,  ref service, "LocTop", value);
					
			}
		}

		#endregion
      

		#region Editor specific code
        /// <summary>
        /// ServiceProvider
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual IEditorServiceProvider ServiceProvider
        {
          get
          {
            return this.serviceProvider; 
          }
          set
          {
                if (value != this.serviceProvider)
                {
                    if (serviceProvider != null)
                        CleanupSP();

                    // Help removal runs against the old provider before the field is overwritten,
                    // and it is reached even when the old provider is null.
                    EditorHelp.RemoveHelpSupport(this,serviceProvider);

                    this.serviceProvider = value;


                    // Reading the field through HelpInfoAvail, rather than the HelpInfo property,
                    // means a HelpInfo is not created as a side effect. Help is re-added only when
                    // one already exists with a non-empty bookmark.
                    if (HelpInfoAvail && helpInfo.Bookmark != null && helpInfo.Bookmark.Length > 0)
                        EditorHelp.AddHelpSupport(this,serviceProvider);
                    
                    // The new value, which may be null, is passed on to UserControl's static
                    // helper.
                    UserControl.SetServiceProvider(this, value);

                    if (serviceProvider != null)
                        InitSP();

              }
          }
        }

        protected virtual void CleanupSP()
        {
        }

        protected virtual void InitSP()
        {
        }
      
        /// <summary>
        /// HelpInfo
        /// </summary>
        [Browsable(true),
        Category("Editor - Help"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        DefaultValue(null)]
        [EditorControl]
        public HelpInfo HelpInfo
        {
          // The HelpInfo is created on first read with the current DesignMode flag, and from then
          // on HelpInfoAvail reports true.
          get
          {
              if (helpInfo == null)
                  helpInfo = new HelpInfo(this, DesignMode);

              return helpInfo;
          }
        }

        /// <summary>
        /// This replaces the field directly and bypasses the lazy creation in the HelpInfo getter.
        /// Passing null makes HelpInfoAvail false again.
        /// </summary>
        internal void SetHelpInfo(HelpInfo helpInfo)
        {
            this.helpInfo = helpInfo;
        }

        #region IHelpSupport Member

        [Browsable(false)]
        public bool HelpInfoAvail
        {
            get
            {
                return helpInfo != null;
            }
        }

        #endregion

    #endregion
}
}
