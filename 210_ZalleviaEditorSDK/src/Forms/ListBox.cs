using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.HelpSupport;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Summary description for ListBox.
	/// </summary>
	public class ListBox :
        System.Windows.Forms.ListBox,            
        IEditorService,
        IHelpSupport
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private IEditorServiceProvider editorServiceProvider;
        private HelpInfo helpInfo;

		public ListBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				ServiceProvider = null;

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
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region IEditorService Members

        /// <summary>
        /// ServiceProvider
        /// </summary>
        public IEditorServiceProvider ServiceProvider
		{
			get 
			{ 
				return editorServiceProvider;
			}
			set 
			{
				if( value != editorServiceProvider )
				{
					// Help support is removed from the old provider first; it is added to the new
					// one only when a non-empty bookmark exists.
					EditorHelp.RemoveHelpSupport( this, editorServiceProvider );

					editorServiceProvider = value;

					if( HelpInfoAvail && HelpInfo.Bookmark != null && HelpInfo.Bookmark.Length > 0 )
						EditorHelp.AddHelpSupport( this, ServiceProvider );
				}
			}
		}

		#endregion

		#region IHelpSupport Members

        [Browsable(true)]
        [Category("Editor - Help")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DefaultValue((string)null)]
        public HelpInfo HelpInfo
		{
			get 
			{
				// HelpInfo is created lazily; HelpInfoAvail stays false until something reads this
				// property.
				if( helpInfo == null )
					helpInfo = new HelpInfo( this, this.DesignMode );

				return helpInfo;
			}
		}

		[Browsable(false)]
		public bool HelpInfoAvail
		{
			get
			{
				return helpInfo != null;
			}
		}

		#endregion
	}
}
