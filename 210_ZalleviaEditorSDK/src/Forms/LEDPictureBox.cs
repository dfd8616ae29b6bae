/*
 * Shows one of six shared 16×16 LED bitmaps, chosen directly by PictureIndex, by a colour through
 * LedStatus, or by the integer value of a named global variable. LedStatus maps its colour to an
 * index, PictureIndex stores that index, and UpdatePicture swaps the Image. When a service
 * provider and PictureIndexVar are both set, the variable is looked up by name and its
 * ValueChanged event is handled. Its value is copied into PictureIndex on link and on every
 * change. The ServiceProvider setter also removes help support before the provider changes and
 * adds it again afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;

using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.HelpSupport;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Summary description for LEDPictureBox.
	/// </summary>
    public class LEDPictureBox : 
            PictureBox, 
            IEditorService,
            IHelpSupport
	{
        // List gets created with first construction of the class
        private static ImageList ledImageList;

		private IEditorServiceProvider editorServiceProvider;
		/// <summary>
		/// The last requested index, stored even when out of range; in that case UpdatePicture
		/// leaves the current Image in place.
		/// </summary>
		private int pictureIndex; 

		/// <summary>
		/// Name of a global variable whose integer value drives PictureIndex. It is resolved
		/// through the provider on each link, unlink and update and is not cached.
		/// </summary>
		private string pictureIndexVar;

        private HelpInfo helpInfo;
        /// <summary>
        /// The initial Gray status is not applied in the constructor, so no image is shown until
        /// LedStatus, PictureIndex or a linked variable sets one.
        /// </summary>
        private LedColorType ledStatus = LedColorType.Gray;

        public LEDPictureBox (IContainer container) : this()
        {
            // Adding the control to the container means disposing the container also disposes this
            // control.
            container.Add(this);
        }

        public LEDPictureBox ()
		{
            this.InitializeImageList();
            
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
			
		}

        private void InitializeImageList()
        {
            // Locking on the type ensures that several threads constructing the first instances
            // build the shared list only once.
            lock(typeof(LEDPictureBox))
            {
                if (ledImageList == null)
                {
                    ledImageList = new ImageList();

                    ledImageList.ColorDepth = ColorDepth.Depth16Bit;
                    ledImageList.ImageSize = new Size(16, 16);

                    // Insertion order fixes the indices UpdateLED relies on: gray 0, green 1,
                    // yellow 2, red 3, orange 4, blue 5.
                    ledImageList.Images.Add(Bitmap.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.EditorSDK.EmbeddedResources.ledgray.bmp")));
                    ledImageList.Images.Add(Bitmap.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.EditorSDK.EmbeddedResources.ledgreen.bmp")));
                    ledImageList.Images.Add(Bitmap.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.EditorSDK.EmbeddedResources.ledyellow.bmp")));
                    ledImageList.Images.Add(Bitmap.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.EditorSDK.EmbeddedResources.ledred.bmp")));
                    ledImageList.Images.Add(Bitmap.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.EditorSDK.EmbeddedResources.ledorange.bmp")));
                    ledImageList.Images.Add(Bitmap.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.EditorSDK.EmbeddedResources.ledfestoblue.bmp")));

                    // Cyan pixels in the bitmaps are drawn as transparent.
                    ledImageList.TransparentColor = Color.Cyan;
                }
            }
        }

		/// <summary>
		/// cleanup
		/// </summary>
		/// <param name="disposing">true to cleanup managed resources</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Clearing the provider unhooks the variable event and removes help support before
				// the control is released.
				ServiceProvider = null;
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
		}
		#endregion

        
        [Category("Editor")]
        [System.ComponentModel.DefaultValue(LedColorType.Gray)]
        public LedColorType LedStatus
        {
            get
            {
                return ledStatus;
            }
            set 
            {
                ledStatus = value;
                UpdateLED();
            }
        }

        private void UpdateLED()
        {
            int newPictureIndex = 0;

            // Any colour without a case, including enum values cast from arbitrary integers, falls
            // back to gray, index 0.
            switch (LedStatus)
            {
                case LedColorType.Gray:
                    newPictureIndex = 0;
                    break;

                case LedColorType.Green:
                    newPictureIndex = 1;
                    break;

                case LedColorType.Yellow:
                    newPictureIndex = 2;
                    break;

                case LedColorType.Red:
                    newPictureIndex = 3;
                    break;

                case LedColorType.Orange:
                    newPictureIndex = 4;
                    break;

                case LedColorType.ZalleviaBlue:
                    newPictureIndex = 5;
                    break;

                default:
                    newPictureIndex = 0;
                    break;
            }

            PictureIndex = newPictureIndex;
        }

		public int GetPictureCount()
		{
			// Returns 6, because every constructor builds the shared list before an instance
			// exists.
			return ledImageList.Images.Count;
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
				pictureIndex = value;
				UpdatePicture();
			}
		}

        [Category("Editor - Picture")]
        [DefaultValue((string)null)]
		public string PictureIndexVar
		{
			get
			{
				return pictureIndexVar;
			}
			set 
			{
				// Unhooking uses the old name before it is replaced, so the handler is removed
				// from the variable it was actually attached to.
				UnLinkEvents();

                pictureIndexVar = value;

				LinkEvents();
				// Pulls the new variable's current value at once instead of waiting for its next
				// change.
				UpdatePictureVar();
			}
		}

		private void UnLinkEvents()
		{
			// The variable is looked up by name on every call; a name the provider does not know
			// is skipped.
			if( editorServiceProvider != null && pictureIndexVar != null )
			{
				Variable var = editorServiceProvider.GlobalVariables.TryGetVariable(pictureIndexVar);
				if( var != null )
					var.ValueChanged -= new EventHandler(PictureIndexVar_ValueChanged);
			}
		}

		private void LinkEvents()
		{
			if( editorServiceProvider != null && pictureIndexVar != null )
			{
				Variable var = editorServiceProvider.GlobalVariables.TryGetVariable(pictureIndexVar);
				if( var != null )
					var.ValueChanged += new EventHandler(PictureIndexVar_ValueChanged);
			}
		}

		private void UpdatePictureVar()
		{
            if( editorServiceProvider != null && PictureIndexVar != null )
			{
				Variable var = editorServiceProvider.GlobalVariables.TryGetVariable(PictureIndexVar);
				if( var != null )
					PictureIndex = var.Value.IntValue;
			}
		}

		private void PictureIndexVar_ValueChanged( object o, EventArgs args )
		{
			UpdatePictureVar();
		}

		private void UpdatePicture()
		{
			if( ledImageList != null && PictureIndex >= 0 && PictureIndex < ledImageList.Images.Count ) 
			{
				this.Image = ledImageList.Images[PictureIndex];
			}
		}

		#region IEditorService Members

		/// <summary>
		/// ServiceProvider
		/// </summary>
        [Browsable(false)]
        [DefaultValue ((string) null)]        
		public virtual IEditorServiceProvider ServiceProvider
		{
			get 
			{ 
				return editorServiceProvider;
			}
			set 
			{
				if( value != editorServiceProvider )
				{
					// Handlers and help are removed against the old provider before the field
					// changes, then set up again against the new one. Every variable lookup goes
					// through whichever provider is current.
					UnLinkEvents();									
					
					EditorHelp.RemoveHelpSupport( this, editorServiceProvider );
					
					editorServiceProvider = value;
					
					LinkEvents();
					UpdatePictureVar();

					// HelpInfoAvail is tested first so this check never creates a HelpInfo. Help
					// is added only when a HelpInfo already exists and has a non-empty bookmark.
					if( HelpInfoAvail && HelpInfo.Bookmark != null && HelpInfo.Bookmark.Length > 0 )
						EditorHelp.AddHelpSupport( this, editorServiceProvider );
					
				}
			}
		}

		#endregion

		#region IHelpSupport Members

        [Browsable(true)]
        [Category("Editor - Help")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DefaultValue ((string) null)]
		public HelpInfo HelpInfo
		{
			get 
			{
				// Created lazily on first access; from then on HelpInfoAvail returns true.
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
