/*
 * Shows an applicability state as a small icon beside a translated caption. Setting State stores
 * the value and, when a service provider is present, points the caption at the matching
 * translation key and asks for a repaint. OnPaint then picks the embedded icon for the stored
 * state, loads it from the executing assembly and draws it at the left edge.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Forms;
using System.Reflection;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls {
	/// <summary>Displays the icon for the applicability state.</summary>
	public class ApplicabilityStateUserControl : CMAXBaseUserControl {
		private ApplicabilityState m_State;
		private Zallevia.EditorSDK.Forms.Label labelState;
		private System.ComponentModel.IContainer components;

		/// <summary>Initializes a new instance of the <see cref="ApplicabilityStateUserControl"/> class.</summary>
		public ApplicabilityStateUserControl() : base() {
			InitializeComponent();			
		}
		/// <summary>Releases the unmanaged resources used by the <see cref="ApplicabilityStateUserControl"/> and optionally releases the managed resources.</summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to
		/// releases only unmanaged resources.</param>
		protected override void Dispose(bool disposing) {
			if (disposing)				
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}
	    #region Designer Code
		
	    private void InitializeComponent()
	    {
			this.labelState = new Zallevia.EditorSDK.Forms.Label();
			this.SuspendLayout();
			// 
			// labelState
			// 
			this.labelState.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.labelState.Location = new Point(24, 0);
			this.labelState.Name = "labelState";
			this.labelState.Size = new Size(136, 23);
			this.labelState.TabIndex = 0;
			this.labelState.Text = "labelState";
			this.labelState.TextAlign = ContentAlignment.MiddleLeft;
			this.labelState.TextVarLink = null;
			this.Controls.Add(this.labelState);
			this.Name = "ApplicabilityStateUserControl";
			this.Size = new Size(160, 24);
			this.ResumeLayout(false);
		
	    }
		#endregion
		/// <summary>
		/// Gets or sets the state.
		/// </summary>
		/// <value>The state.</value>
		[Browsable(false)]
		public ApplicabilityState State {
			get { 
				return m_State; 
			}
			set {
				m_State = value;
				// Without a service provider the state is still stored, but the caption keeps its
				// earlier text and no repaint is requested here.
				if (this.ServiceProvider != null) {
					switch (State) {
						case ApplicabilityState.Optimal	  : labelState.TranslationKey = Translations.FirmwareDownloadApplicabilityOptimal.ID		; break;
						case ApplicabilityState.Usable		: labelState.TranslationKey = Translations.FirmwareDownloadApplicabilityUsable.ID			; break;
						case ApplicabilityState.Incompatible: labelState.TranslationKey = Translations.FirmwareDownloadApplicabilityIncompatible.ID	; break;
						case ApplicabilityState.Unknown		: labelState.TranslationKey = Translations.FirmwareDownloadApplicabilityUnknown.ID		; break;
					}
					// Invalidate makes OnPaint run again, so the icon matches the new state.
					this.Invalidate();
				}
			}
		}
		/// <summary>Raises the <see cref="E:System.Windows.Forms.Control.Paint" /> event.</summary>
		/// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs" /> that contains the event data.</param>
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			// State is read on every paint, so the icon follows the stored value even when the
			// caption was not updated.
			switch (State) {
				case ApplicabilityState.Optimal   : DrawResourceIcon(e.Graphics, "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.Optimal.ico"); break;
				case ApplicabilityState.Usable	  : DrawResourceIcon(e.Graphics, "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.Usable.ico"); break;
				case ApplicabilityState.Incompatible:	DrawResourceIcon(e.Graphics, "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.Incompatible.ico"); break;
				case ApplicabilityState.Unknown	  : DrawResourceIcon(e.Graphics, "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.Unknown.ico"); break;
			}
		}
		
		private void DrawResourceIcon(Graphics g, string resourceName) {
			// The icon is read from the assembly's manifest resources on each paint, and the
			// stream and icon are disposed right after drawing.
			using (System.IO.Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
			using (Icon icon = new Icon(stream, 16, 16)) {
				DrawIcon(g, icon);
			}
		}
		
		private void DrawIcon(Graphics g, Icon icon) {
			// Placed at x 0, y 2, the icon covers rows 2 to 17 of the 24-pixel-high control and
			// ends before the caption at x 24.
			Rectangle r = new Rectangle(0, 2, 16, 16);
			g.DrawIconUnstretched(icon, r);
		}
		
	}
}
