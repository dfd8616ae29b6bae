/*
 * A picture box that shows one image of a PictureList, chosen by an integer index. The index is
 * set directly or taken from a global variable of the editor service provider, found by the name
 * in PictureIndexVar. The box subscribes to that variable's ValueChanged and copies its integer
 * value into PictureIndex, which refreshes the image. Changing the provider or the variable name
 * first detaches the handler from the old variable, then attaches it to the new one and reads its
 * current value.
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
	public class IndexedPictureBox : PictureBox, IEditorService, HelpSupport.IHelpSupport
	{
		private IEditorServiceProvider editorServiceProvider;
		private int pictureIndex;
		private string pictureIndexVar;
		private PictureList pictureList;
		private HelpSupport.HelpInfo helpInfo;

		public IndexedPictureBox(IContainer container) : this()
		{
			if(container == null)
				throw new ArgumentNullException("container");
			container.Add(this);
		}
		private System.ComponentModel.Container components = null;

		public IndexedPictureBox()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Clearing the provider goes through the setter, which detaches the variable
				// handler and removes help support, so the variable stops referencing this box.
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
					// Must run before the field is replaced, because UnLinkEvents looks the
					// variable up through the current provider; afterwards the old variable's
					// handler could no longer be reached.
					UnLinkEvents();
					HelpSupport.EditorHelp.RemoveHelpSupport(this, editorServiceProvider);
					editorServiceProvider = value;
					LinkEvents();
					UpdatePictureVar();

					// HelpInfoAvail is tested first so the HelpInfo getter does not create a help
					// object just for this check.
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
		[DefaultValue(0)]
		public int PictureIndex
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
				// The old name is still stored here, so the handler comes off the variable it was
				// attached to; setting the same name again detaches and reattaches once rather
				// than doubling the handler.
				UnLinkEvents();
				pictureIndexVar=value;
				LinkEvents();
				UpdatePictureVar();
			}
		}

		[MergableProperty(false)]
		[Category("Editor - Picture")]
		[DefaultValue(null)]
		public PictureList PictureList 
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
					// Assigning through the property applies the new index to the image at once.
					PictureIndex=var.Value.IntValue;
				}

			}
		}

		private void PictureIndexVar_ValueChanged(object o, EventArgs args) 
		{
			UpdatePictureVar();
		}

		private void UpdatePicture()
		{
			// An index outside the list, e.g. 3 with three pictures or -1, leaves the image
			// currently shown unchanged.
			if((pictureList!=null) && (PictureIndex>=0) && (PictureIndex<pictureList.Pictures.Count))
			{
				this.Image=pictureList.Pictures[PictureIndex];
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
				// Created on first access, so HelpInfoAvail stays false until something reads this
				// property.
				if(helpInfo == null) helpInfo = new HelpSupport.HelpInfo(this,this.DesignMode);
				return helpInfo;
			}
		}

		[Browsable(false)]
		public bool HelpInfoAvail
		{get{return helpInfo != null;}}
		#endregion 
	}
}
