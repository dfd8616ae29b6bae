using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Zallevia.Common.Log;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
	/// <summary>
	/// This control is the base class for communication settings settings for the CMMP-AS contoller.
	/// </summary>
	public class CmmpInterfaceSettingsControl : CmmpAsUserControl, ICommunicationSettingsControl
	{
		/// <summary>
		/// This value stores whether the communication settings are valid or not.
		/// </summary>
		private bool isValid = false;

		/// <summary>
		/// This holds whether the com port is active.
		/// </summary>
		protected bool hasActiveComPort = false;

		/// <summary>
		/// This is an image for the control.
		/// </summary>
		protected Image portTypeImage;

		/// <summary>
		/// Panel.
		/// </summary>
		public Zallevia.EditorSDK.Forms.Panel panel;

		/// <summary>
		/// Constructor.
		/// </summary>
		public CmmpInterfaceSettingsControl() : base()
		{
			// The icon is loaded from an embedded resource by its full manifest name. Renaming the
			// namespace or moving the file changes that name, and the stream comes back null.
			InitializeComponent();
			
			// Port picture
			portTypeImage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(@"Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.Drives.UI.Icons.CommunicationSettings.RS232.png"));
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.panel = new Zallevia.EditorSDK.Forms.Panel();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel.Location = new System.Drawing.Point(4, 4);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(308, 116);
			this.panel.TabIndex = 0;
			// 
			// CmmpInterfaceSettingsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.panel);
			this.Name = "CmmpInterfaceSettingsControl";
			this.Size = new System.Drawing.Size(316, 124);
			this.ResumeLayout(false);

		}
		#endregion

		#region AbstractSettingsNavigations Members

		/// <summary>
		/// Indicates if the settings in the navigation control are valid.
		/// </summary>
		public bool IsValid
		{
			// Validity starts out false. Only derived classes can change it, through the protected
			// setter.
			get
			{
				return this.isValid;
			}
			protected set
			{
				this.isValid = value;
			}
		}

		#endregion AbstractSettingsNavigations Members

		#region ICommunicationSettingsControl Members

		/// <summary>
		/// Property for the image of the control.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Image Image
		{
			get 
			{ 
				return portTypeImage; 
			}
		}

		/// <summary>
		/// The actual communication setting control that the derived class is representing.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Control Control
		{
			get
			{
				// The control returns itself, so hosts that use the interface reach the same
				// instance for anchoring, sizing and adding to a parent.
				return this;
			}
		}

		/// <summary>
		/// Property to show whether the controller has an active com port.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasActiveComPort
		{
			get
			{
				return hasActiveComPort;
			}
			set
			{
				hasActiveComPort = value;
			}
		}

		/// <summary>
		/// Width-property of the control.
		/// </summary>
		Size ICommunicationSettingsControl.Size
		{
			// This is an explicit interface implementation that forwards to the Windows Forms
			// size. It is read-only through the interface.
			get 
			{ 
				return base.Size; 
			}
		}

		/// <summary>
		/// Location-property of the control.
		/// </summary>
		Point ICommunicationSettingsControl.Location
		{
			// The location setter moves the control itself, because it writes straight through to
			// the Windows Forms location.
			get 
			{ 
				return base.Location; 
			}

			set 
			{ 
				base.Location = value; 
			}
		}

		/// <summary>
		/// Url/Path to the html-Help file.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string HelpFile
		{
			// The help file is stored in the control's help info and is not kept in a separate
			// field.
			get 
			{ 
				return this.HelpInfo.HelpFile; 
			}
			set 
			{ 
				this.HelpInfo.HelpFile = value; 
			}
		}

		#endregion
	}
}
