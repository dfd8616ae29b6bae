using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using Zallevia.Common;
using Zallevia.Common.Translation;

using Zallevia.TORNETOR.PlugInBase.Drives;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.Constants;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Parameters;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs
{
	/// <summary>
	/// Dialog showing the product image for a few seconds.
	/// </summary>
	public class ProductImageDialog : CMAXBaseDialog
	{
		private System.ComponentModel.IContainer components;
		private Zallevia.EditorSDK.Forms.IndexedPictureBoxEx ipbProductImage;
		private System.Timers.Timer tVisible;

		public ProductImageDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ipbProductImage = new Zallevia.EditorSDK.Forms.IndexedPictureBoxEx(this.components);
			this.tVisible = new System.Timers.Timer();
			((System.ComponentModel.ISupportInitialize)(this.ipbProductImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tVisible)).BeginInit();
			this.SuspendLayout();
			// 
			// ipbProductImage
			// 
			this.ipbProductImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ipbProductImage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ipbProductImage.Location = new System.Drawing.Point(0, 0);
			this.ipbProductImage.Name = "ipbProductImage";
			this.ipbProductImage.PictureIndex = "";
			this.ipbProductImage.Pictures = new Zallevia.EditorSDK.Forms.IndexedPictureEx[0];
			this.ipbProductImage.Size = new System.Drawing.Size(338, 238);
			this.ipbProductImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.ipbProductImage.TabIndex = 31;
			this.ipbProductImage.TabStop = false;
			this.ipbProductImage.SizeChanged += new System.EventHandler(this.ipbProductImage_SizeChanged);
			// 
			// tVisible
			// 
			this.tVisible.Interval = 5000;
			this.tVisible.SynchronizingObject = this;
			this.tVisible.Elapsed += new System.Timers.ElapsedEventHandler(this.tVisible_Elapsed);
			// 
			// ProductImageDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(338, 238);
			this.Controls.Add(this.ipbProductImage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProductImageDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "";
			((System.ComponentModel.ISupportInitialize)(this.ipbProductImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tVisible)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		#region Protected methods
		/// <summary>
		/// initialize the service provider references.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP ();

			Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.CMAXMainPage.LoadImages(ServiceProvider, ipbProductImage, Params.Images.ProductInfo.FullName);
			tVisible.Start();
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed (e);
			tVisible.Stop();
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Get/Set the IndexedPicture - the indices may vary from device to device
		/// </summary>
		public int ImageIndex
		{
			get 
			{
				return Int32.Parse(this.ipbProductImage.PictureIndex, CultureInfo.InvariantCulture);
			}
			set 
			{
				this.ipbProductImage.PictureIndex = value.ToString(CultureInfo.InvariantCulture);
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// create and show the Dialog.
		/// </summary>
		/// <returns>DialogResult</returns>
		public static new DialogResult ShowDialog(IWin32Window owner, Zallevia.EditorSDK.IEditorServiceProvider provider, int imageIndex)
		{
			using (ProductImageDialog dialog = new ProductImageDialog())
			{
				dialog.ServiceProvider = provider;
				dialog.ImageIndex = imageIndex;
				return dialog.ShowDialog(owner);
			}
		}
		#endregion

		#region Event handling
		private void tVisible_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Resizes the window to the pictures size.
		/// </summary>
		private void ipbProductImage_SizeChanged(object sender, EventArgs e)
		{
			ClientSize = ipbProductImage.Size;//Set size of the forms client area to the size of the picture
		}
		#endregion
	}
}
