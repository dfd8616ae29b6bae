/*
 * A picture box that shows the image of the first IndexedPictureEx in Pictures whose Value equals
 * the string key in PictureIndex. The key can come from a global variable of the editor service
 * provider named by PictureIndexVar. The box subscribes to that variable's ValueChanged and copies
 * its string value into PictureIndex, which searches the array again. The provider and
 * variable-name setters detach from the old variable before attaching to the new one and reading
 * its value. IndexedPictureEx pairs one image with its key and owns that image.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Extends the picture box with the ability to navigate a picture list.
	/// </summary>
	public class IndexedPictureBoxEx : PictureBox, IEditorService, HelpSupport.IHelpSupport
	{
		private IEditorServiceProvider editorServiceProvider;
		private string pictureIndex = string.Empty;
		private IndexedPictureEx[] pictureList = new IndexedPictureEx[0];
		private string pictureIndexVar;
		private HelpSupport.HelpInfo helpInfo;

		public IndexedPictureBoxEx(IContainer container) : this()
		{
			container.Add(this);
		}
		private System.ComponentModel.Container components = null;

		public IndexedPictureBoxEx()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Clearing the provider through the setter detaches the variable handler and
				// removes help support, so the variable stops referencing this box.
				ServiceProvider = null;
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Gets or sets the editor service provider.
		/// </summary>
		/// <value>The editor service provider of the user interface.</value>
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
				if(value != editorServiceProvider)
				{
					// Runs before the field changes, because the old variable can only be found
					// through the old provider; done later, the handler would stay attached to it.
					UnLinkEvents();
					HelpSupport.EditorHelp.RemoveHelpSupport(this, editorServiceProvider);
					editorServiceProvider = value;
					LinkEvents();
					UpdatePictureVar();

					// HelpInfoAvail is checked first so the HelpInfo getter does not create a help
					// object merely for this test.
					if(HelpInfoAvail && (HelpInfo.Bookmark != null) && (HelpInfo.Bookmark.Length>0))
						HelpSupport.EditorHelp.AddHelpSupport(this,editorServiceProvider);

				}
			}
		}

		private void UnLinkEvents()
		{
			if((editorServiceProvider != null) && (pictureIndexVar!=null))
			{
				Zallevia.EditorSDK.Data.Variable var = editorServiceProvider.GlobalVariables.TryGetVariable(pictureIndexVar);
				if(var != null)
					var.ValueChanged-=new EventHandler(PictureIndexVar_ValueChanged);
			}
		}

		private void LinkEvents()
		{
			if((editorServiceProvider != null) && (pictureIndexVar!=null))
			{
                Zallevia.EditorSDK.Data.Variable var = editorServiceProvider.GlobalVariables.TryGetVariable(pictureIndexVar);
                if(var != null)
                    var.ValueChanged += new EventHandler(PictureIndexVar_ValueChanged);
			}
		}


		[Category("Editor - Picture")]
		[DefaultValue("")]
		public string PictureIndex
		{
			get 
			{
				return pictureIndex;
			}
			set 
			{ 
				pictureIndex=value;
				UpdatePicture();
			}
		}

		[Category("Editor - Picture")]
		[DefaultValue(null)]
		public string PictureIndexVar 
		{
			get 
			{
				return pictureIndexVar;
			}
			set 
			{ 
				// Uses the name still stored, so the handler is removed from the variable it was
				// actually attached to; reassigning the same name detaches and reattaches once
				// instead of adding a second handler.
				UnLinkEvents();
				pictureIndexVar=value;
				LinkEvents();
				UpdatePictureVar();
			}
		}

		[MergableProperty(false)]
		[Category("Editor - Picture")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Visible)]
		public IndexedPictureEx[] Pictures 
		{
			get 
			{
				return pictureList;
			}
			set 
			{ 
				pictureList = value;
				UpdatePicture();
			}
		}

		private void UpdatePictureVar()
		{
			if((editorServiceProvider != null) && (PictureIndexVar!=null))
			{
                Zallevia.EditorSDK.Data.Variable var = editorServiceProvider.GlobalVariables.TryGetVariable(PictureIndexVar);
				if(var != null)
				{
					// Assigning through the property triggers UpdatePicture, so a variable change
					// updates the image immediately.
					PictureIndex=var.Value.StringValue;
				}

			}
		}

		private void PictureIndexVar_ValueChanged(object o, EventArgs args) 
		{
			UpdatePictureVar();
		}

		private void UpdatePicture()
		{
			// Linear search: with duplicate keys only the first entry is ever shown, and if no key
			// matches, the current image stays.
			foreach(IndexedPictureEx ip in pictureList)
			{
				// String == compares ordinally and case-sensitively, so a key "A" does not select
				// an entry whose Value is "a".
				if(ip.Value == PictureIndex)
				{
					// A matching entry without an image still ends the search, so later entries
					// with the same key are not tried and the earlier image stays.
					if(ip.PictureImage != null)
					{
						this.Image = ip.PictureImage;
					}
					break;
				}
			}
		}

		#region "Help Support"
		[Browsable(true)]
		[Category("Editor - Help")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Content)]
		[DefaultValue(null)]
		public HelpSupport.HelpInfo HelpInfo
		{
			get
			{	
				// Created on first access, so HelpInfoAvail is false until this property has been
				// read.
				if(helpInfo == null) helpInfo = new HelpSupport.HelpInfo(this,this.DesignMode);
				return helpInfo;
			}
		}

		[Browsable(false)]
		public bool HelpInfoAvail
		{get{return helpInfo != null;}}
		#endregion 
	}

	/// <summary>
	/// Used to define a picture.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class IndexedPictureEx : System.ComponentModel.Component
	{
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Settings")]
		[Description("The picture.")]
		public System.Drawing.Image PictureImage 
		{
			get 
			{
				return picture;
			}
			set 
			{ 
				picture=value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Settings")]
		[Description("Value of the element.")]
		public string Value
		{
			get 
			{
				return val;
			}
			set 
			{ 
				val=value;
			}
		}

		private System.Drawing.Image picture;
		private string val = "";

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(picture != null)
				{
					// The entry owns its image: disposing the entry disposes the picture too.
					picture.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
