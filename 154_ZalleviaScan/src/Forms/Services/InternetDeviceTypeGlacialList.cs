#region

using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.Scan.Forms.Firmware;
using Zallevia.Scan.Forms.GlacialListView;
using Zallevia.Common.Design.Editors;

#endregion

namespace Zallevia.Scan.Forms.Services
{
	/// <summary>
	/// Lists device types with an update state or error text instead of file versions; rows carry
	/// no firmware file, so this list has no per-row update methods.
	/// </summary>
	public class InternetDeviceTypeGlacialList : FirmwareFileGlacialList
	{
		#region Fields

		private IContainer components = null;

		#endregion Fields

		#region Constructors

		public InternetDeviceTypeGlacialList()
		{
			InitializeComponent();
			ShowColumn(ColumnTypes.DeviceType);
			HideColumn(ColumnTypes.ReleaseDate);
			HideColumn(ColumnTypes.Version);
			// Column 1 shows the device type name here, so it has no check box.
			Columns[1].CheckBoxes = false;
			// Column 2 is reused for the state text; the ServiceProvider setter later replaces
			// this with the translation.
			Columns[2].Text = "State";
		}

		#endregion Constructors

		#region Public Methods

		public void AddDevice(IDeviceType deviceType, bool available, string errorText)
		{
			var gliDeviceType = new GLItem();

			// Any non-empty error text shows image 7 no matter what available says; otherwise 3
			// means updates available and 4 means up to date.
			int nOverlayImage = errorText == string.Empty ? available ? 3 : 4 : 7;

			gliDeviceType.SubItems.Add(new GLSubItem { ImageIndex = nOverlayImage });
			gliDeviceType.SubItems.Add(new GLSubItem { Text = deviceType.HardwareTypeName });
			// ServiceProvider must be set before adding devices with no error text, because the
			// state text is translated through it.
			var errorTxt = errorText == string.Empty ? available ? ((Zallevia.Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate("update(s) available") : ((Zallevia.Common.Translation.TranslationTable)ServiceProvider.TransTable).Translate("everything up to date") : errorText;
			gliDeviceType.SubItems.Add(new GLSubItem { Text = errorTxt });
			Items.Add(gliDeviceType);
		}

		public void Clear()
		{
			Items.Clear();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				Items.Clear();
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion Public Methods

		#region Methods

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
		}

		#endregion

		[Category("Header"), Editor(typeof(CustomCollectionEditor), typeof(UITypeEditor)), Browsable(true),
		Description("Column Collection"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override GlacialListView.GLColumnCollection Columns
		{
			get
			{
				return base.Columns;
			}
		}

		public override IEditorServiceProvider ServiceProvider
		{
			get
			{
				return base.ServiceProvider;
			}
			set
			{
				base.ServiceProvider = value;
				// You called the base class property above to set its internal 'ServiceProvider'
				// member variable. Since you want to do work here in addition to the base class
				// we need to check if the editor provider is null. 
				if (value != null)
				{
					Columns[1].Text = ((Zallevia.Common.Translation.TranslationTable)value.TransTable).Translate("DeviceType");
					Columns[2].Text = ((Zallevia.Common.Translation.TranslationTable)value.TransTable).Translate("State");
				}
			}
		}

		#endregion Methods
	}
}
