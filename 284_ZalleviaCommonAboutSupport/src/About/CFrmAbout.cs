/*
 * Shows an About dialog built from the entry assembly's file version data. It lists each loaded,
 * non-dynamic assembly that has a file path, with its file version, in a list the form starts out
 * too short to show. The three-argument constructor shows the team text in a plain label. The
 * scrolling constructor swaps that label for a ScrollerControl or a StarWarsScroller;
 * AddTeamMembers fills that scroller, and the VisibleChanged handler starts and stops it. The
 * Details button changes the window height to reveal or hide the assembly list, and the list
 * supports Ctrl+C and Ctrl+A.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using Zallevia.Common.AboutSupport.Scroller;



namespace Zallevia.Common.AboutSupport.About
{
	/// <summary>
	/// Summary description for CFrmAbout.
	/// </summary>
	public class CFrmAbout : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set by lstAssemblies_KeyDown when it handled Ctrl+C or Ctrl+A, and read by the KeyPress
		/// that follows to mark that key as handled too.
		/// </summary>
		private bool m_KeyHandled;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ImageList imgAboutImageList;
		private System.Windows.Forms.PictureBox picZalleviaSmallLogo;
		private System.Windows.Forms.PictureBox picAboutLogo;
		private System.Windows.Forms.GroupBox grpTeam;
		private System.Windows.Forms.Label lblTeam;
		private System.Windows.Forms.Label lblLine;
		private System.Windows.Forms.Label lblTrademark;
		private System.Windows.Forms.Button btnDetail;
		private System.Windows.Forms.ListBox lstAssemblies;
		private System.Windows.Forms.Label lblVersionInformation;
		private System.ComponentModel.IContainer components;
		private Zallevia.Common.AboutSupport.Scroller.ScrollerControl scroller = null;
		private Zallevia.Common.AboutSupport.Scroller.StarWarsScroller starWarsScroller = null;

		/// <summary>
		/// Picks the scroller the scrolling constructor builds; a value outside these two members
		/// also gets a StarWarsScroller.
		/// </summary>
		public enum ScrollType
		{
			Normal,
			StarWars
		}

		public CFrmAbout(string title,string team, System.Drawing.Bitmap bitmap)
		{
			//
			// Required for Windows Form Designer support
			// 
			InitializeComponent();
			// Must follow InitializeComponent, because Initialize reads the list's height, the
			// image list and the labels that it creates.
			Initialize(title, team, bitmap);
		}

		/// <summary>
		/// Chains to the label constructor with an empty team, so Initialize has already nulled
		/// both scroller fields before exactly one is assigned below.
		/// </summary>
		public CFrmAbout(string title, System.Drawing.Bitmap bitmap, ScrollType scrollType, int scrollTime, int lineSpacing, int topPartSizePercent): this(title, string.Empty, bitmap)
		{
			// The label is removed so the scroller, docked to fill, is the group box's only
			// content.
			grpTeam.Controls.Remove(this.lblTeam);
			switch (scrollType)
			{
				case ScrollType.Normal:
					scroller = new ScrollerControl();
					(scroller as IScroller).TopPartSizePercent = topPartSizePercent;
					(scroller as IScroller).LineSpacing = lineSpacing;
					(scroller as IScroller).ScrollingTime = scrollTime;
                    (scroller as IScroller).ScrollingStep = 1;
                    (scroller as IScroller).Warp = true;
					(scroller as UserControl).Dock = DockStyle.Fill;
					(scroller as UserControl).BackColor = System.Drawing.SystemColors.Control;
					grpTeam.Controls.Add(scroller as UserControl);
					break;
				case ScrollType.StarWars:
					starWarsScroller = new StarWarsScroller();
					(starWarsScroller as IScroller).TopPartSizePercent = topPartSizePercent;
					(starWarsScroller as IScroller).LineSpacing = lineSpacing;
					(starWarsScroller as IScroller).ScrollingTime = scrollTime;
                    (starWarsScroller as IScroller).ScrollingStep = 1;
					(starWarsScroller as IScroller).Warp = true;
					(starWarsScroller as UserControl).Dock = DockStyle.Fill;
					(starWarsScroller as UserControl).BackColor = System.Drawing.SystemColors.Control;
					grpTeam.Controls.Add(starWarsScroller as UserControl);
					break;
				default:
					starWarsScroller = new StarWarsScroller();
                    (starWarsScroller as IScroller).TopPartSizePercent = topPartSizePercent;
                    (starWarsScroller as IScroller).LineSpacing = lineSpacing;
                    (starWarsScroller as IScroller).ScrollingTime = scrollTime;
                    (starWarsScroller as IScroller).ScrollingStep = 1;
                    (starWarsScroller as IScroller).Warp = true;
                    (starWarsScroller as UserControl).Dock = DockStyle.Fill;
                    (starWarsScroller as UserControl).BackColor = System.Drawing.SystemColors.Control;
                    grpTeam.Controls.Add(starWarsScroller as UserControl);
					break;
			}
        
            // Only this constructor subscribes, so the label-only form never starts or stops a
            // scroller.
            VisibleChanged += new EventHandler(CFrmAbout_VisibleChanged);
		}

		/// <summary>
		/// Initilize function
		/// </summary>
		private void Initialize(string title, string team, System.Drawing.Bitmap bitmap)
		{
            // With both fields null, AddTeamMembers and the VisibleChanged handler do nothing
            // until the scrolling constructor assigns one.
            starWarsScroller = null;
            scroller = null;
			// Hides the assembly list by cutting the list height plus 30 from the form; with the
			// designer's list height of 108, the form loses 138 pixels.
			Size = new Size(Size.Width, Size.Height - (lstAssemblies.Size.Height + 30));
			this.Text = title + " - About";
			// pictures
			picZalleviaSmallLogo.Image = (Bitmap)imgAboutImageList.Images[0];
			picZalleviaSmallLogo.BorderStyle = BorderStyle.None;
			picAboutLogo.Image = bitmap;
			picAboutLogo.BorderStyle = BorderStyle.None;
			WriteVersionInfo(team);
		}

		/// <summary>
		/// Adds an optional blank line in the header font, then the header, then one line per
		/// member, all in black, to whichever scroller exists. A null members array throws only
		/// after the header has been added.
		/// </summary>
		public void AddTeamMembers(Font headerFont, Font memberFont, string header, string[] members, bool includeHeaderSpace)
		{
			if(scroller != null)
			{
				if(includeHeaderSpace)
					scroller.AddDisplayText("", headerFont, Brushes.Black);
				scroller.AddDisplayText(header, headerFont, Brushes.Black);
				foreach(string s in members)
				{
					scroller.AddDisplayText(s, memberFont, Brushes.Black);
				}
			}
			else if(starWarsScroller != null)
			{
				if(includeHeaderSpace)
					starWarsScroller.AddDisplayText("", headerFont, Brushes.Black);
				starWarsScroller.AddDisplayText(header, headerFont, Brushes.Black); 
				foreach(string s in members)
				{
					starWarsScroller.AddDisplayText(s, memberFont, Brushes.Black);
				}
			}
		}

		/// <summary>
		/// Uses the default of a blank line before the header.
		/// </summary>
		public void AddTeamMembers(string font, float headerFontSize, float teamMembersFontSize, string header, string[] members)
		{
			AddTeamMembers(font, headerFontSize, teamMembersFontSize, header, members, true);
		}

		/// <summary>
		/// Same order as the Font overload, but builds regular-style fonts from a family name and
		/// two sizes.
		/// </summary>
		public void AddTeamMembers(string font, float headerFontSize, float teamMembersFontSize, string header, string[] members, bool includeHeaderSpace)
		{
			if(scroller != null)
			{
				if(includeHeaderSpace)
					scroller.AddDisplayText("", font, headerFontSize, FontStyle.Regular, Brushes.Black);
				scroller.AddDisplayText(header, font, headerFontSize, FontStyle.Regular, Brushes.Black); 
				foreach(string s in members)
				{
					scroller.AddDisplayText(s, font, teamMembersFontSize, FontStyle.Regular, Brushes.Black);
				}
			}
			else if(starWarsScroller != null)
			{
				if(includeHeaderSpace)
					starWarsScroller.AddDisplayText("", font, headerFontSize, FontStyle.Regular, Brushes.Black);
				starWarsScroller.AddDisplayText(header, font, headerFontSize, FontStyle.Regular, Brushes.Black); 
				foreach(string s in members)
				{
					starWarsScroller.AddDisplayText(s, font, teamMembersFontSize, FontStyle.Regular, Brushes.Black);
				}
			}
		}

		private void WriteVersionInfo(string sTeam)
		{
			Assembly A = Assembly.GetEntryAssembly();
			FileVersionInfo fInfo = FileVersionInfo.GetVersionInfo(A.Location);

			lblVersionInformation.BorderStyle = System.Windows.Forms.BorderStyle.None;
			lblVersionInformation.Text = fInfo.ProductName;
			lblVersionInformation.Text += " ";
			lblVersionInformation.Text += "V" + fInfo.FileVersion.Substring(0, fInfo.FileVersion.LastIndexOf("."));
			if(fInfo.FilePrivatePart != 0)
			{
				lblVersionInformation.Text += " (";
				lblVersionInformation.Text += fInfo.FilePrivatePart + ")";
			}
			lblVersionInformation.Text += "\r\n\r\n";
			// Doubled because a Label with mnemonics on treats a single & as an access-key prefix
			// and hides it.
			lblVersionInformation.Text += fInfo.LegalCopyright.Replace("&", "&&");
			lblTrademark.Text = fInfo.LegalTrademarks;
			lblTrademark.BorderStyle = BorderStyle.None;

			lblTeam.Text = sTeam;

			AppDomain dom=AppDomain.CurrentDomain;
			int iCount = dom.GetAssemblies().Length;
			System.Reflection.Assembly [] asm = dom.GetAssemblies();
			string strInfoText=null;
			for(int i=0;i<iCount;i++)
			  {
				if	(asm[i] != null)
					{
					// Dynamic assemblies are skipped because their Location cannot be read.
					if	(!asm[i].IsDynamic)
						{
						// Assemblies loaded from memory have an empty Location and no file to read
						// version data from.
						if	(asm[i].Location != null && asm[i].Location != "")
						    {
						    fInfo = FileVersionInfo.GetVersionInfo(asm[i].Location);
						    // The list is sorted, so entries appear in path order, not in load
						    // order.
						    strInfoText = asm[i].Location +"  V"+ fInfo.FileVersion;
						    lstAssemblies.Items.Add(strInfoText);
							}
						}
					}
			  }
			 }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The scroller controls are children of grpTeam and are disposed with the form's
			// controls by base.Dispose.
			if( disposing )
			{
				if(components != null)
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CFrmAbout));
			this.btnOK = new System.Windows.Forms.Button();
			this.imgAboutImageList = new System.Windows.Forms.ImageList(this.components);
			this.picZalleviaSmallLogo = new System.Windows.Forms.PictureBox();
			this.picAboutLogo = new System.Windows.Forms.PictureBox();
			this.grpTeam = new System.Windows.Forms.GroupBox();
			this.lblTeam = new System.Windows.Forms.Label();
			this.lblLine = new System.Windows.Forms.Label();
			this.lblTrademark = new System.Windows.Forms.Label();
			this.btnDetail = new System.Windows.Forms.Button();
			this.lstAssemblies = new System.Windows.Forms.ListBox();
			this.lblVersionInformation = new System.Windows.Forms.Label();
			this.grpTeam.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(540, 376);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// imgAboutImageList
			// 
			this.imgAboutImageList.ImageSize = new System.Drawing.Size(95, 33);
			this.imgAboutImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgAboutImageList.ImageStream")));
			this.imgAboutImageList.TransparentColor = System.Drawing.Color.White;
			// 
			// picZalleviaSmallLogo
			// 
			this.picZalleviaSmallLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picZalleviaSmallLogo.Location = new System.Drawing.Point(520, 8);
			this.picZalleviaSmallLogo.Name = "picZalleviaSmallLogo";
			this.picZalleviaSmallLogo.Size = new System.Drawing.Size(96, 33);
			this.picZalleviaSmallLogo.TabIndex = 1;
			this.picZalleviaSmallLogo.TabStop = false;
			// 
			// picAboutLogo
			// 
			this.picAboutLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picAboutLogo.Enabled = false;
			this.picAboutLogo.Location = new System.Drawing.Point(16, 8);
			this.picAboutLogo.Name = "picAboutLogo";
			this.picAboutLogo.Size = new System.Drawing.Size(216, 320);
			this.picAboutLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picAboutLogo.TabIndex = 2;
			this.picAboutLogo.TabStop = false;
			// 
			// grpTeam
			// 
			this.grpTeam.Controls.Add(this.lblTeam);
			this.grpTeam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grpTeam.Location = new System.Drawing.Point(256, 104);
			this.grpTeam.Name = "grpTeam";
			this.grpTeam.Size = new System.Drawing.Size(360, 208);
			this.grpTeam.TabIndex = 6;
			this.grpTeam.TabStop = false;
			this.grpTeam.Text = "Team";
			// 
			// lblTeam
			// 
			this.lblTeam.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTeam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTeam.Location = new System.Drawing.Point(3, 18);
			this.lblTeam.Name = "lblTeam";
			this.lblTeam.Size = new System.Drawing.Size(354, 187);
			this.lblTeam.TabIndex = 0;
			this.lblTeam.Text = "Team";
			// 
			// lblLine
			// 
			this.lblLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblLine.Enabled = false;
			this.lblLine.Location = new System.Drawing.Point(240, 328);
			this.lblLine.Name = "lblLine";
			this.lblLine.Size = new System.Drawing.Size(373, 1);
			this.lblLine.TabIndex = 7;
			this.lblLine.Text = "label1";
			// 
			// lblTrademark
			// 
			this.lblTrademark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTrademark.Location = new System.Drawing.Point(16, 344);
			this.lblTrademark.Name = "lblTrademark";
			this.lblTrademark.Size = new System.Drawing.Size(512, 56);
			this.lblTrademark.TabIndex = 8;
			this.lblTrademark.Text = "Trademark";
			this.lblTrademark.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnDetail
			// 
			this.btnDetail.Location = new System.Drawing.Point(540, 344);
			this.btnDetail.Name = "btnDetail";
			this.btnDetail.TabIndex = 9;
			this.btnDetail.Text = "Details >>";
			this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
			// 
			// lstAssemblies
			// 
			this.lstAssemblies.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstAssemblies.HorizontalScrollbar = true;
			this.lstAssemblies.Location = new System.Drawing.Point(16, 416);
			this.lstAssemblies.Name = "lstAssemblies";
			this.lstAssemblies.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstAssemblies.Size = new System.Drawing.Size(597, 108);
			this.lstAssemblies.Sorted = true;
			this.lstAssemblies.TabIndex = 10;
			this.lstAssemblies.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstAssemblies_KeyDown);
			this.lstAssemblies.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstAssemblies_KeyPress);
			// 
			// lblVersionInformation
			// 
			this.lblVersionInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblVersionInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblVersionInformation.Location = new System.Drawing.Point(256, 48);
			this.lblVersionInformation.Name = "lblVersionInformation";
			this.lblVersionInformation.Size = new System.Drawing.Size(360, 48);
			this.lblVersionInformation.TabIndex = 11;
			this.lblVersionInformation.Text = "Product_Version\\r\\nCopyRight";
			this.lblVersionInformation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CFrmAbout
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(628, 543);
			this.Controls.Add(this.lblVersionInformation);
			this.Controls.Add(this.lstAssemblies);
			this.Controls.Add(this.btnDetail);
			this.Controls.Add(this.lblTrademark);
			this.Controls.Add(this.lblLine);
			this.Controls.Add(this.grpTeam);
			this.Controls.Add(this.picAboutLogo);
			this.Controls.Add(this.picZalleviaSmallLogo);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CFrmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CfrmAbout";
			this.grpTeam.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnDetail_Click(object sender, System.EventArgs e)
		{
			// The expanded state is kept only in the button text, so both strings must match the
			// designer text exactly.
			if(btnDetail.Text == "Details >>")
			{
				btnDetail.Text ="Details <<";
				Size = new Size(Size.Width, Size.Height + 150);
			}
			else
			{
				btnDetail.Text ="Details >>";
				Size = new Size(Size.Width, Size.Height - 150);
			}
		}

		private void lstAssemblies_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Reset on every key so that only a handled shortcut suppresses the KeyPress that
			// follows.
			m_KeyHandled = false;
			// Copies the selected paths, each followed by CRLF; with nothing selected, an empty
			// string goes to the clipboard.
			if (e.KeyCode == Keys.C && e.Control)
			{
				string s = "";
				foreach(string st in lstAssemblies.SelectedItems)
				{
					s = s + st + "\r\n";
				}
				Clipboard.SetDataObject(s);
				m_KeyHandled = true;
			}
			if( e.KeyCode == Keys.A && e.Control) 
			{
				// Relies on the MultiExtended selection mode, in which each assignment adds that
				// item to the selection rather than replacing it.
				for(int i=0; i<lstAssemblies.Items.Count; i++)
				{
					lstAssemblies.SelectedIndex = i;
				}
				m_KeyHandled = true;
			}
		}

		private void lstAssemblies_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = m_KeyHandled;
		}

		private void CFrmAbout_VisibleChanged(object sender, System.EventArgs e)
		{
			// The two scroller types use different method names: StartScrolling/StopScrolling on
			// ScrollerControl and Start/Stop on StarWarsScroller.
			if(scroller != null)
			{
				if(this.Visible)
					scroller.StartScrolling();
				else
					scroller.StopScrolling();
			}
			else if(starWarsScroller != null)
			{
				if(this.Visible)
					starWarsScroller.Start();
				else
					starWarsScroller.Stop();
			}
		}
	}
}
