/*
 * Shows an About dialog whose labels are filled from the version resource of either the program's
 * entry assembly or the assembly that defines this form. Each constructor first runs the
 * parameterless one, which builds the controls and fills the labels from this form's assembly. The
 * other constructors then fill the labels again with the chosen assembly and, optionally, a
 * different name.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace Zallevia.Scan.Forms
{
	/// <summary>
	/// Summary description for About.
	/// </summary>
	public class About : Form
	{
		private Zallevia.EditorSDK.Forms.Button buttonOK;
		private PictureBox picZallevia;
		private Label application;
		private Label copyright;
		private Label trademark;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private readonly Container components = null;

		private readonly string applicationName = "Zallevia device scanner and firmware downloader";

		public About()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			SetVersionInformation( false );
		}

		public About( bool useEntryAssembly ) : this()
		{
			SetVersionInformation( useEntryAssembly );
		}

		public About( bool useEntryAssembly, string applicationName ) : this()
		{
			// A null name keeps the default text. The parameterless constructor has already filled
			// the labels with the default name, so the refill below is what shows the new one.
			if( applicationName != null )
				this.applicationName = applicationName;
			SetVersionInformation( useEntryAssembly );
		}

		private void SetVersionInformation( bool useEntryAssembly )
		{
			// Without the entry assembly, the assembly that defines the runtime type is used, so a
			// subclass in another assembly shows its own version.
			Assembly assembly = useEntryAssembly ? 
				Assembly.GetEntryAssembly() :
				Assembly.GetAssembly( GetType() );
			FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo( assembly.Location );
			application.Text = fileVersion.FileVersion != fileVersion.ProductVersion ?
				String.Format( "{0}   Version {1} [{2}]", 
					applicationName,
					fileVersion.FileVersion,
					fileVersion.ProductVersion ) :
				String.Format( "{0}   Version {1}", 
					applicationName,
					fileVersion.FileVersion );
			// A label treats a single & as a mnemonic marker, so doubling it shows the character
			// literally.
			copyright.Text = fileVersion.LegalCopyright.Replace( "&", "&&" );
			trademark.Text = fileVersion.LegalTrademarks;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( About ) );
			this.buttonOK = new Zallevia.EditorSDK.Forms.Button();
			this.picZallevia = new System.Windows.Forms.PictureBox();
			this.application = new System.Windows.Forms.Label();
			this.copyright = new System.Windows.Forms.Label();
			this.trademark = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.picZallevia)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Command = null;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point( 336, 163 );
			this.buttonOK.MouseDownCommand = null;
			this.buttonOK.MouseUpCommand = null;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size( 73, 20 );
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.TranslationKey = "OK";
			// 
			// picZallevia
			// 
			this.picZallevia.Image = ( (System.Drawing.Image)( resources.GetObject( "picZallevia.Image" ) ) );
			this.picZallevia.Location = new System.Drawing.Point( 344, 7 );
			this.picZallevia.Name = "picZallevia";
			this.picZallevia.Size = new System.Drawing.Size( 59, 10 );
			this.picZallevia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picZallevia.TabIndex = 3;
			this.picZallevia.TabStop = false;
			// 
			// application
			// 
			this.application.Location = new System.Drawing.Point( 13, 28 );
			this.application.Name = "application";
			this.application.Size = new System.Drawing.Size( 395, 21 );
			this.application.TabIndex = 4;
			this.application.Text = "Zallevia device scanner and firmware downloader";
			// 
			// copyright
			// 
			this.copyright.Location = new System.Drawing.Point( 13, 62 );
			this.copyright.Name = "copyright";
			this.copyright.Size = new System.Drawing.Size( 395, 21 );
			this.copyright.TabIndex = 6;
			this.copyright.Text = "Copyright";
			// 
			// trademark
			// 
			this.trademark.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.trademark.Location = new System.Drawing.Point( 13, 97 );
			this.trademark.Name = "trademark";
			this.trademark.Size = new System.Drawing.Size( 395, 56 );
			this.trademark.TabIndex = 7;
			this.trademark.Text = "Trademark";
			// 
			// About
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size( 418, 195 );
			this.Controls.Add( this.trademark );
			this.Controls.Add( this.copyright );
			this.Controls.Add( this.application );
			this.Controls.Add( this.picZallevia );
			this.Controls.Add( this.buttonOK );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "About";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			( (System.ComponentModel.ISupportInitialize)( this.picZallevia ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

		}
		#endregion
	}
}
