/*
 * Adds a custom editor for connectors of one module type. The factory matches that type and
 * creates an EditorPages wrapper, which owns one EditorPage holding three drop-down lists. Reload
 * copies stored list indexes from the connector's host parameter set into the lists, and Save
 * writes them back. A change in any list raises AnyValueChanged, and the wrapper then has the page
 * rebuild the process-data input and output parameters. A NoChange flag blocks that rebuild while
 * Reload fills the lists.
 */
using System.Windows.Forms;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core;
using System;
using System.Drawing;


namespace Zallevia.CECC.IOLink.Device
{
	using _3S.CoDeSys.Core.Projects;
	using _3S.CoDeSys.Core.Objects;
	using _3S.CoDeSys.Core.Reporting;
	using _3S.CoDeSys.Online;
	using System.Collections.Generic;
	using _3S.CoDeSys.Core.Online;
	using _3S.CoDeSys.Core.Actions;

	/// <summary>
	/// Parameter IDs in the connector's host parameter set that the editor reads, writes, removes
	/// and re-adds, plus the module type the factory matches.
	/// </summary>
	static class Constants
	{
		public static readonly int MODULE_TYPE	= 0x81B0;
		public static readonly long ID_PD_IN	= 3000;
		public static readonly long ID_PD_OUT	= 3001;
		public static readonly long ID_SPECIFICATION = 10000;
		public static readonly long ID_PROCESSDATA = 10001;
		public static readonly long ID_BAUDRATE = 10002;
		public static readonly long ID_IPORT = 10003;
 

	}

	[TypeGuid("{BB5F8B47-681A-4757-B204-54CED5B263B0}")]
	public class EditorFactory : IConnectorEditorFactory
	{
		public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
		{
			return new EditorPages();
		}

		/// <summary>
		/// Returns 100 for connectors whose ModuleType equals Constants.MODULE_TYPE and -1 for
		/// every other connector.
		/// </summary>
		public int GetMatch(IDeviceObject deviceObject, IConnector connector)
		{
			if (connector.ModuleType == Constants.MODULE_TYPE)
				return 100;
			return -1;
		}
	}



	public class EditorPage : UserControl, IEditorPage, IEditorPageAppearance
	{

		public delegate void AnyValueChangedHandler(object sender, EventArgs e);

		/// <summary>
		/// The process-data list's change handler sets this and UpdateProcessData clears it, so
		/// parameters are rebuilt only after that list changed. The constructor's first selection
		/// already sets it.
		/// </summary>
		private bool PDChanged = false;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pB_VendorLogo;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmboxSpecification;
		private System.Windows.Forms.ComboBox cmboxProcessdata;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmboxBaudrate;
		private System.Windows.Forms.Label label3;

		public EditorPage()
		{
			InitializeComponent();
			// Each assignment raises the matching change handler, but nothing is subscribed yet,
			// so nothing is forwarded.
			cmboxSpecification.SelectedIndex = 0;
			cmboxProcessdata.SelectedIndex = 0;
			cmboxBaudrate.SelectedIndex = 1;
		}

		public event AnyValueChangedHandler AnyValueChanged;
		void anyValueChanged(object sender, EventArgs e)
		{
			if (AnyValueChanged != null)
				AnyValueChanged(sender, e);
		}


		#region IEditorPage Members

		public Control Control
		{
			get { return this; }
		}

		public Icon Icon
		{
			get { return null; }
		}

		public string PageName
		{
			get { return "IO-Link Device"; }
		}

		public string PageIdentifier
		{
			get { return "IOLinkDevicePage"; }
		}

		#endregion
		/// <summary>
		/// Each stored value is parsed as a byte and used as a list index. A value that fails to
		/// parse keeps the current selection, and one past the last item makes SelectedIndex throw.
		/// Setting an index fires the change handlers, which is why Reload wraps this call in
		/// NoChange.
		/// </summary>
		internal void LoadParams(IConnector Connector)
		{
			byte iIndex;
			if (byte.TryParse(((IDataElement)Connector.HostParameterSet.GetParameter(Constants.ID_BAUDRATE)).Value, out iIndex))
			{
				cmboxBaudrate.SelectedIndex = (int)iIndex;
			}
			if (byte.TryParse(((IDataElement)Connector.HostParameterSet.GetParameter(Constants.ID_PROCESSDATA)).Value, out iIndex))
			{
				cmboxProcessdata.SelectedIndex = (int)iIndex;
			}
			if (byte.TryParse(((IDataElement)Connector.HostParameterSet.GetParameter(Constants.ID_SPECIFICATION)).Value, out iIndex))
			{
				cmboxSpecification.SelectedIndex = (int)iIndex;
			}
			Connector.HostParameterSet.GetParameter(Constants.ID_IPORT);

		}
		/// <summary>
		/// Stores each selected index as a decimal string, the form LoadParams parses back. The
		/// ID_IPORT parameter gets the fixed text FALSE.
		/// </summary>
		internal void Save(IConnector Connector)
		{
			((IDataElement)Connector.HostParameterSet.GetParameter(Constants.ID_BAUDRATE)).Value = string.Format("{0}", cmboxBaudrate.SelectedIndex);
			((IDataElement)Connector.HostParameterSet.GetParameter(Constants.ID_PROCESSDATA)).Value = string.Format("{0}", cmboxProcessdata.SelectedIndex);
			((IDataElement)Connector.HostParameterSet.GetParameter(Constants.ID_SPECIFICATION)).Value = string.Format("{0}", cmboxSpecification.SelectedIndex);
			((IDataElement)Connector.HostParameterSet.GetParameter(Constants.ID_IPORT)).Value = "FALSE";
		}

		

		private void cmboxSpecification_SelectedIndexChanged(object sender, EventArgs e)
		{
			anyValueChanged(sender, e);
		}

		private void cmboxProcessdata_SelectedIndexChanged(object sender, EventArgs e)
		{
			PDChanged = true; ;
			anyValueChanged(sender, e);
		}

		private void cmboxBaudrate_SelectedIndexChanged(object sender, EventArgs e)
		{
			anyValueChanged(sender, e);
		}

		internal void UpdateProcessData(IConnector Connector)
		{
			if (PDChanged)
			{
				IParameterSet Ps = Connector.HostParameterSet;
				// The old input and output parameters are removed first so that both IDs can be
				// added again with the new size.
				Ps.RemoveParameter(Constants.ID_PD_IN);
				Ps.RemoveParameter(Constants.ID_PD_OUT);
				// Two shifted left by the index gives 2, 4, 8, 16 or 32 bytes for the five
				// entries. Index 2, for example, gives 8 and the type local:ByteArray_8.
				UInt32 Size = (UInt32)2 << (cmboxProcessdata.SelectedIndex);
				Ps.AddParameter(Constants.ID_PD_IN, "", AccessRight.ReadWrite, AccessRight.ReadWrite, ChannelType.Input, "local:ByteArray_" + Size);
				Ps.AddParameter(Constants.ID_PD_OUT, "", AccessRight.ReadWrite, AccessRight.ReadWrite, ChannelType.Output, "local:ByteArray_" + Size);
			}
			PDChanged = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorPage));
			this.pB_VendorLogo = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmboxSpecification = new System.Windows.Forms.ComboBox();
			this.cmboxProcessdata = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmboxBaudrate = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pB_VendorLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.SuspendLayout();
			// 
			// pB_VendorLogo
			// 
			resources.ApplyResources(this.pB_VendorLogo, "pB_VendorLogo");
			this.pB_VendorLogo.BackColor = System.Drawing.Color.White;
			this.pB_VendorLogo.Name = "pB_VendorLogo";
			this.pB_VendorLogo.TabStop = false;
			// 
			// pictureBox5
			// 
			resources.ApplyResources(this.pictureBox5, "pictureBox5");
			this.pictureBox5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.TabStop = false;
			// 
			// pictureBox4
			// 
			resources.ApplyResources(this.pictureBox4, "pictureBox4");
			this.pictureBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.TabStop = false;
			// 
			// pictureBox3
			// 
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// cmboxSpecification
			// 
			resources.ApplyResources(this.cmboxSpecification, "cmboxSpecification");
			this.cmboxSpecification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmboxSpecification.FormattingEnabled = true;
			this.cmboxSpecification.Items.AddRange(new object[] {
			resources.GetString("cmboxSpecification.Items"),
			resources.GetString("cmboxSpecification.Items1")});
			this.cmboxSpecification.Name = "cmboxSpecification";
			this.cmboxSpecification.SelectedIndexChanged += new System.EventHandler(this.cmboxSpecification_SelectedIndexChanged);
			// 
			// cmboxProcessdata
			// 
			resources.ApplyResources(this.cmboxProcessdata, "cmboxProcessdata");
			this.cmboxProcessdata.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmboxProcessdata.FormattingEnabled = true;
			this.cmboxProcessdata.Items.AddRange(new object[] {
			resources.GetString("cmboxProcessdata.Items"),
			resources.GetString("cmboxProcessdata.Items1"),
			resources.GetString("cmboxProcessdata.Items2"),
			resources.GetString("cmboxProcessdata.Items3"),
			resources.GetString("cmboxProcessdata.Items4")});
			this.cmboxProcessdata.Name = "cmboxProcessdata";
			this.cmboxProcessdata.SelectedIndexChanged += new System.EventHandler(this.cmboxProcessdata_SelectedIndexChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// cmboxBaudrate
			// 
			resources.ApplyResources(this.cmboxBaudrate, "cmboxBaudrate");
			this.cmboxBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmboxBaudrate.FormattingEnabled = true;
			this.cmboxBaudrate.Items.AddRange(new object[] {
			resources.GetString("cmboxBaudrate.Items"),
			resources.GetString("cmboxBaudrate.Items1"),
			resources.GetString("cmboxBaudrate.Items2")});
			this.cmboxBaudrate.Name = "cmboxBaudrate";
			this.cmboxBaudrate.SelectedIndexChanged += new System.EventHandler(this.cmboxBaudrate_SelectedIndexChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// EditorPage
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cmboxBaudrate);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmboxProcessdata);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmboxSpecification);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pB_VendorLogo);
			this.Controls.Add(this.pictureBox5);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.pictureBox3);
			this.Name = "EditorPage";
			((System.ComponentModel.ISupportInitialize)(this.pB_VendorLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

	public class EditorPages : IConnectorEditor
	{
		#region IConnectorEditor Members
		public IConnectorEditorFrame ConnectorEditorFrame { get; set; }

		public int ConnectorId { get; set; }

		EditorPage editorPage;

		/// <summary>
		/// The page is created and subscribed once here, so every list change reaches
		/// editorPage_AnyValueChanged.
		/// </summary>
		public EditorPages()
		{
			editorPage = new EditorPage();
			editorPage.AnyValueChanged += new EditorPage.AnyValueChangedHandler(editorPage_AnyValueChanged);

		}


		bool NoChange = false;

		/// <summary>
		/// Skipped while NoChange is set, so selections made by Reload don't rebuild the
		/// process-data parameters.
		/// </summary>
		void editorPage_AnyValueChanged(object sender, EventArgs e)
		{
			if (!NoChange)
				editorPage.UpdateProcessData(ConnectorEditorFrame.GetConnector(ConnectorId, true));
		}

		public HideParameterDelegate GetParameterFilter()
		{
			return null;
		}

		public bool HideGenericEditor
		{
			get { return true; }
		}

		public IEditorPage[] Pages
		{
			// Wraps the same page instance in a new array on each call.
			get { return new IEditorPage[] { editorPage }; }
		}

		public void Reload()
		{
			// Set around LoadParams because loading changes list selections and so fires the
			// change handlers.
			NoChange = true;
			editorPage.LoadParams(ConnectorEditorFrame.GetConnector(ConnectorId, false));
			NoChange = false;
		}

		public void Save(bool bCommit)
		{
			editorPage.Save(ConnectorEditorFrame.GetConnector(ConnectorId, true));
		}

		#endregion
	}
}
