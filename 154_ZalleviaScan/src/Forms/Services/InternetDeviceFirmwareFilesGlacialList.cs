/*
 * A list control of firmware files with a device-type column and a progress column; each row added
 * through Add is also stored in a dictionary keyed by its file object, so download progress and
 * results can later be applied to the right row. The public progress and finish methods look the
 * row up and, when called off the UI thread, queue the update with BeginInvoke. Clear empties both
 * the rows and the lookup, keeping them in step.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.Scan.Forms.Firmware;
using Zallevia.Scan.Forms.GlacialListView;
using Zallevia.Common.Design.Editors;

#endregion

namespace Zallevia.Scan.Forms.Services
{
	public class InternetDeviceFirmwareFilesGlacialList : FirmwareFileGlacialList
	{
		#region Fields

		private IContainer components = null;

		/// <summary>
		/// Maps each added file to its row; Dictionary.Add throws on a file that is already
		/// present.
		/// </summary>
		private readonly Dictionary<IFileInformationBase, GLFirmwareItem> firmwareFileList;

		#endregion Fields

		#region Constructor

		public InternetDeviceFirmwareFilesGlacialList()
		{
			InitializeComponent();
			ShowColumn(ColumnTypes.DeviceType);
			firmwareFileList = new Dictionary<IFileInformationBase, GLFirmwareItem>();
		}

		#endregion Constructor

		#region Public Methods and Operators

		public List<IFileInformationBase> GetCheckedFirmwareFiles()
		{
			var result = new List<IFileInformationBase>();
			// Sub-item 1 holds the row's checkbox, so only rows ticked there are returned.
			foreach (GLFirmwareItem item in Items) if (item.SubItems[1].Checked) result.Add(item.FirmwareInformation);
			return result;
		}

		public void Add(IFileInformationBase firmwareInformation, string deviceType)
		{
			var item = new GLFirmwareItem(firmwareInformation, deviceType);
			Items.Add(item);
			firmwareFileList.Add(firmwareInformation, item);
		}

		private void SetFileDownloadProgress(GLFirmwareItem item, double progress)
		{
			// Image index 5 marks a row as downloading; SetFileDownloadFinished later swaps it for
			// 6 or 7.
			item.SubItems[0].ImageIndex = 5;
			((ProgressBar) (object) item.SubItems[Columns.Count - 1].Control).Value = (int) (progress*100);
			Invalidate();
		}

		public void Clear()
		{
			Items.Clear();
			firmwareFileList.Clear();
		}

		public void SetFileDownloadProgress(IFileInformationBase firmwareFile, double progress)
		{
			// A null file, or one never passed to Add, yields no row and the call does nothing.
			var item = firmwareFile != null ? firmwareFileList.ContainsKey(firmwareFile) ? firmwareFileList[firmwareFile] : null : null;
			if (item != null)
			{
				if (InvokeRequired)
				{
					InternetDeviceFirmwareFilesGlacialList gLFirmwareFileList = this;
					var method = new MethodInvoker(delegate { gLFirmwareFileList.SetFileDownloadProgress(item, progress); });
					// BeginInvoke only queues the update, so the caller returns before the row
					// changes; the queued call runs the private overload on the UI thread.
					BeginInvoke(method);
				}
				else SetFileDownloadProgress(item, progress);
			}
		}

		private void SetFileDownloadFinished(GLFirmwareItem item, bool succeded)
		{
			item.SubItems[0].ImageIndex = succeded ? 6 : 7;
			// Unticking the row keeps a finished file out of later GetCheckedFirmwareFiles
			// results.
			item.SubItems[1].Checked = false;
			Invalidate();
		}

		public void DownloadFinished()
		{
			// Resets every registered row's progress bar to zero; there is no InvokeRequired check
			// here, so it must be called on the UI thread.
			foreach (var cur in firmwareFileList)
			{
				((ProgressBar) (object) cur.Value.SubItems[Columns.Count - 1].Control).Value = 0;
			}
		}

		public void SetFileDownloadFinished(IFileInformationBase firmwareFile, bool succeded)
		{
			var item = firmwareFile != null ? firmwareFileList.ContainsKey(firmwareFile) ? firmwareFileList[firmwareFile] : null : null;
			if (item != null)
			{
				if (InvokeRequired)
				{
					InternetDeviceFirmwareFilesGlacialList gLFirmwareFileList = this;
					var method = new MethodInvoker(delegate { gLFirmwareFileList.SetFileDownloadFinished(item, succeded); });
					BeginInvoke(method);
				}
				else
				{
					SetFileDownloadFinished(item, succeded);
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				// Rows are cleared before the container is disposed.
				Items.Clear();
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[Category("Header"), Editor(typeof (CustomCollectionEditor), typeof (System.Drawing.Design.UITypeEditor)), Browsable(true), Description("Column Collection"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override GlacialListView.GLColumnCollection Columns
		{
			get { return base.Columns; }
		}

		public override IEditorServiceProvider ServiceProvider
		{
			get { return base.ServiceProvider; }
			set
			{
				base.ServiceProvider = value;
				// You called the base class property above to set its internal 'ServiceProvider'
				// member variable. Since you want to do work here in addition to the base class
				// we need to check if the editor provider is null. 
				if (value != null)
				{
					// Headers are translated only once a provider is set; indexes 1 and 3 hold
					// device type and version, and the last column is progress.
					Columns[1].Text = ((Zallevia.Common.Translation.TranslationTable)value.TransTable).Translate("DeviceType");
					Columns[3].Text = ((Zallevia.Common.Translation.TranslationTable)value.TransTable).Translate("Version");
					Columns[Columns.Count - 1].Text = ((Zallevia.Common.Translation.TranslationTable)value.TransTable).Translate("Progress");
				}
			}
		}

		#endregion Public Methods and Operators

		#region Methods

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			SuspendLayout();

			var progress = new GlacialListView.GLColumn
			{
				ActivatedEmbeddedType = GlacialListView.GLActivatedEmbeddedTypes.ProgressBar,
				CheckBoxes = false,
				ImageIndex = -1,
				LastSortState = GlacialListView.SortDirections.SortDescending,
				Name = "progress",
				NumericSort = false,
				SizeFixed = false,
				Text = "Progress",
				TextAlignment = System.Drawing.ContentAlignment.MiddleLeft,
				Width = 120
			};

			Columns.AddRange(new[]
			{
				progress
			});
			ResumeLayout();
		}

		#endregion

		#endregion Methods
	}
}
