/*
 * Draws a 16x16 LED image chosen from a list of twelve embedded bitmaps, arranged as three shapes
 * with four states each. Setting LedStatus or LedType recomputes PictureIndex as shape offset
 * times four plus state index, and each PictureIndex write selects the shown image. PictureIndex
 * can instead follow an integer global variable. Its ValueChanged handler is moved whenever the
 * variable name or service provider changes, and the current value is read at once. Help support
 * is registered when a provider is assigned and a help bookmark is already set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Variables;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.HelpSupport;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
	/// <summary>
	/// Summary for LedPictureBox.
	/// </summary>
	public class CmmxLedPictureBox : PictureBox, IEditorService, IHelpSupport
	{
		// keep picture index consistent with CmmxLEDStateControl LED_STATI
		public enum LED_STATI
			{
			/// <summary>
			/// These numeric values are not image indices; UpdateLED maps them onto the image
			/// list's gray, green, yellow, red order.
			/// </summary>
			RED = 0,
			GREEN = 1,
			YELLOW = 2,
			GRAY = 3
		}

		public enum LED_TYPES
			{
			/// <summary>
			/// Each shape selects a block of four images starting at its offset times four.
			/// </summary>
			ORIGIN = 0,
			ROUND = 1,
			SQUARE = 2,
		}

		private ImageList ledImageList = null;

		private IEditorServiceProvider pluginServiceProvider = null;
		private int pictureIndex = 0;
		private string pictureIndexVar = null;

		private HelpInfo m_HelpInfo = null;

		LED_STATI ledStatus = LED_STATI.GRAY;
		LED_TYPES ledType = LED_TYPES.ORIGIN;

		#region VisualC#/CodeWizard Generated Members
		public CmmxLedPictureBox(System.ComponentModel.IContainer container)
		{
			/// <summary>
			/// Required for Windows.Forms Class Composition Designer support
			/// </summary>
			InitializeImageList();
			// Adding the box to the container lets the container dispose it with its other
			// components.
			container.Add(this);

			InitializeComponent();
		}

		public CmmxLedPictureBox()
		{
			/// <summary>
			/// Required for Windows.Forms Class Composition Designer support
			/// </summary>
			InitializeImageList();

			InitializeComponent();
		}

		private void InitializeImageList()
		{
			// create image list consisting of the three different
			// LED types, each with four different states
			ledImageList = new System.Windows.Forms.ImageList();
			// Images are 16x16 at 16-bit depth, and each group of four added below follows gray,
			// green, yellow, red, filling indices 0-3, 4-7 and 8-11.
			this.ledImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.ledImageList.ImageSize = new System.Drawing.Size(16, 16);
			// origin
			this.ledImageList.Images.Add(System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ledsquaregray.bmp")));
			this.ledImageList.Images.Add(System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ledsquaregreen.bmp")));
			this.ledImageList.Images.Add(System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ledsquareyellow.bmp")));
			this.ledImageList.Images.Add(System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ledsquarered.bmp")));
			// round
			this.ledImageList.Images.Add(System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ledsquaregray.bmp")));
			this.ledImageList.Images.Add(System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ledsquaregreen.bmp")));
			this.ledImageList.Images.Add(System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ledsquareyellow.bmp")));
			this.ledImageList.Images.Add(System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ledsquarered.bmp")));
		    // square
			this.ledImageList.Images.Add(System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ledsquaregray.bmp")));
			this.ledImageList.Images.Add(System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ledsquaregreen.bmp")));
			this.ledImageList.Images.Add(System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ledsquareyellow.bmp")));
			this.ledImageList.Images.Add(System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.ledsquarered.bmp")));
			// setting transparent color
			this.ledImageList.TransparentColor = System.Drawing.Color.Cyan;
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		public LED_STATI LedStatus
		{
			set
			{
				ledStatus = value;
				// Any change to status or type recomputes PictureIndex, which swaps the shown
				// image.
				UpdateLED();
			}
			get
			{
				return ledStatus;
			}
		}

		public LED_TYPES LedType
		{
			set
			{
				ledType = value;
				UpdateLED();
			}
			get
			{
				return ledType;
			}
		}

		private void UpdateLED() 
		{
			// keep picture index consistent with CmmxLEDStateControl LED_STATI
			int ledStatusIdx = 0;
			// State index within a block: GRAY 0, GREEN 1, YELLOW 2, RED 3, matching the add order
			// in InitializeImageList.
			switch (LedStatus)
			{
				case LED_STATI.GREEN:
				ledStatusIdx = 1;
					break;
				case LED_STATI.YELLOW:
				ledStatusIdx = 2;
					break;
				case LED_STATI.RED:
				ledStatusIdx = 3;
					break;
				default:
					ledStatusIdx = 0;
					break;
			}
		
			int ledOffset = 0;
			// Block offset by shape, for example ROUND with YELLOW gives 1*4+2 = 6, and SQUARE
			// with RED gives 2*4+3 = 11, the last image.
			switch (LedType)
			{
				case LED_TYPES.ROUND:
				ledOffset = 1;
					break;
				case LED_TYPES.SQUARE:
				ledOffset = 2;
					break;
				default:
					ledOffset = 0;
					break;
			}

			// see image index in CmmxLedPictureBox.ledImageList
			PictureIndex = ledOffset*4+ledStatusIdx;
		}

		/// <summary>
		/// Twelve after construction, one per added bitmap.
		/// </summary>
		public int GetPictureCount()
		{
			return ledImageList.Images.Count;
		}

		[DefaultValue(typeof(int), "0")]
		[Category("PlugIn - Picture")]
		public int PictureIndex
		{
			get
			{
				return this.pictureIndex;
			}
			set
			{
				// LedStatus, LedType and PictureIndexVar all write here, so whichever writes last
				// decides the image.
				pictureIndex = value;
				UpdatePicture();
			}
		} // Property PictureIndex

		[Category("PlugIn - Picture")]
		[DefaultValue((string)null)]
		public string PictureIndexVar
		{
			set
			{
				// Detach from the old variable, attach to the new one, then read its value so the
				// image matches without waiting for a change event.
				UnLinkEvents();
				pictureIndexVar = value;
				LinkEvents();
				UpdatePictureVar();
			}
			get
			{
				return pictureIndexVar;
			}
		} // Property PictureIndexVar


		[DefaultValue((string)null)]
 		[Browsable(false)]
		public virtual IEditorServiceProvider ServiceProvider
		{
			get 
			{
				return pluginServiceProvider;
			}
			set
			{
				UnLinkEvents();
				pluginServiceProvider = value;
				LinkEvents();
				UpdatePictureVar();
				// Help is added only if a HelpInfo already exists with a non-empty bookmark;
				// checking HelpInfoAvail first avoids creating a HelpInfo just for this test.
				if ((HelpInfoAvail == true) && (m_HelpInfo.Bookmark != null) && (m_HelpInfo.Bookmark.Length > 0))
				{
					Zallevia.EditorSDK.HelpSupport.EditorHelp.AddHelpSupport(this,pluginServiceProvider);
				}
			}
		} // Property ServiceProvider


		#region private methods


		private void UnLinkEvents()
		{
			if ((pluginServiceProvider != null) && (pictureIndexVar != null))
			{
				// If the lookup returns null, nothing is detached.
				Variable v = pluginServiceProvider.GlobalVariables.TryGetVariable(pictureIndexVar);
				if (v != null)
					v.ValueChanged -= new System.EventHandler(this.PictureIndexVar_ValueChanged);
			}
		} // UnLinkEvents

		private void LinkEvents()
		{
			if ((pluginServiceProvider != null) && (pictureIndexVar != null))
			{
				Variable v = pluginServiceProvider.GlobalVariables.TryGetVariable(pictureIndexVar);
				if (v != null)
					v.ValueChanged += new System.EventHandler(this.PictureIndexVar_ValueChanged);
			}
		} // LinkEvents

		private void UpdatePictureVar()
		{
			if ((pluginServiceProvider != null) && (PictureIndexVar != null))
			{
				// The variable's integer value becomes PictureIndex directly, bypassing the
				// LedStatus and LedType mapping.
				Variable v = pluginServiceProvider.GlobalVariables.TryGetVariable(PictureIndexVar);
				if (v != null)
					PictureIndex = v.Value.IntValue;
			}
		} // UpdatePictureVar

		private void PictureIndexVar_ValueChanged(object o, System.EventArgs args)
		{
			// Re-reads the variable through the provider instead of using the event arguments.
			UpdatePictureVar();
		}

		private void UpdatePicture()
		{
			if (ledImageList != null)
			{
				// An index at or past the image count, such as 12 with twelve images, leaves the
				// current image in place.
				if (PictureIndex < ledImageList.Images.Count)
				{
					this.Image = ledImageList.Images[PictureIndex];
				}
			}
		} // UpdatePicture

		#endregion



		#region IHelpSupport Members

		[Category("PlugIn - Help")]
		[DefaultValue((string)null)]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Zallevia.EditorSDK.HelpSupport.HelpInfo HelpInfo
		{
			get
			{
				// Created on first read, so reading this property makes HelpInfoAvail true from
				// then on.
				if (m_HelpInfo == null)
					m_HelpInfo = new HelpInfo(this,DesignMode);
				return m_HelpInfo;
			}
		}

		[Browsable(false)]
		public bool HelpInfoAvail
		{
			get
			{
				// True only after HelpInfo has been read at least once.
				return (m_HelpInfo != null);
			}
		}


		#endregion

	}
}
