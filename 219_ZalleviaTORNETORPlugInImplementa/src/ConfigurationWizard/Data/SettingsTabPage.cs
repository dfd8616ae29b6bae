using System.Drawing;
using System.Windows.Forms;

using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces;
using Crownwood.DotNetMagic.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.ConfigurationWizard.Data
{
	/// <summary> 
	/// This class is a SettingsTabPage control 
	/// </summary>
	public class SettingsTabPage : Crownwood.DotNetMagic.Controls.TabPage
	{
		/// <summary>
		/// Header of SettingsTabPage.
		/// </summary>
		private string header = null;

		/// <summary>
		/// Image of SettingsTabPage.
		/// </summary>
		private Image portTypeImage;

		/// <summary>
		/// ICommunicationSettingsControl of SettingsTabPage.
		/// </summary>
		private ICommunicationSettingsControl setControl = null;

		#region Properties

		/// <summary>
		/// Property for the ICommunicationSettingsControl.
		/// </summary>
		public ICommunicationSettingsControl SettingsControl
		{
			get 
			{
				return setControl;
			}
		}

		/// <summary>
		/// Property for the Header.
		/// </summary>
		public string Header
		{
			get 
			{
				return header;
			}
		}

		/// <summary>
		/// Property for the Image.
		/// </summary>
		public Image Image
		{
			get 
			{
				return portTypeImage;
			}
		}

		#endregion Properties

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="setControl">The setControl - Interface.</param>
		/// <param name="imageList">The imageList.</param>
		internal SettingsTabPage(ICommunicationSettingsControl setControl, ImageList imageList)
		{
			// The control must not be null, because its Control and Image are dereferenced
			// straight away.
			this.setControl = setControl;

			// Settings for the control-location and zie:
			// -top-left-position and height and width changeable
			setControl.Control.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			// The header, image and title are captured once from the control's text and image.
			// Changing them later does not update this tab.
			header = setControl.Control.Text;
			portTypeImage = setControl.Image;

			// Configure SettingsTabPage
			this.Title = setControl.Control.Text;
			// Every tab shows image 0 of the list it is given, so the list is expected to hold at
			// least one image.
			this.ImageList = imageList;
			// The icon comes from the shared list, not from the control's own port image, which is
			// exposed only through Image.
			this.ImageIndex = 0;

			// initialize width and height of the tabPageContent - PlugInControl
			this.ClientSize = setControl.Control.Size;

			// add the setControl to this control
			this.Controls.Add(setControl.Control);
		}
	}
}
