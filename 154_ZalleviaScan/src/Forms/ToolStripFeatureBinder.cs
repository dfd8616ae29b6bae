using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.Scan.Net;
using Zallevia.Data;
using System.Drawing;
using Zallevia.EditorSDK;
using Zallevia.Common.Forms;
using Zallevia.Common.Translation;

namespace Zallevia.Scan.Forms {
	/// <summary>
	/// Object that is used to bind a feature to a toolstrip
	/// </summary>
	public class ToolStripFeatureBinder {

		#region Fields

		/// <summary>
		/// Feature that is bound
		/// </summary>
		readonly IFeature feature;

		// toolstrip object to which the feature is assigned
		ToolStripItem toolStripItem;

		/// <summary>
		/// toolstrip item
		/// </summary>
		public ToolStripItem BoundToolStripItem {
			get { return toolStripItem; }
			private set { toolStripItem = value; }
		}

		#endregion
		

		/// <summary>
		/// Binder constructor
		/// </summary>
		/// <param name="serviceProvider">serviceprovider</param>
		/// <param name="feature">feature</param>
		public ToolStripFeatureBinder(EditorServiceProvider serviceProvider, IFeature feature) {
			// The feature is kept for the binder's lifetime; its Switched and EnabledChanged
			// events reference this binder.
			this.feature = feature;

			// Handle the events in the feature
			feature.Switched += new Feature.SwitchedEventHandler(feature_Switched);
			feature.EnabledChanged += new EventHandler(feature_EnabledChanged);

			// Handle language events
			((TranslationTable)serviceProvider.TransTable).LanguageChanged += new EventHandler(LanguageChanged);

			// Initialize  the needed Toolstrip
			if (feature.Switchable)
				InitializeDropDownButton();
			else
				InitializeLabel();

			// update the state
			BoundToolStripItem.Enabled = feature.Enabled;

			// Detach the handlers when the item is disposed
			BoundToolStripItem.Disposed += delegate {
				feature.Switched -= new Feature.SwitchedEventHandler(feature_Switched);
				feature.EnabledChanged -= new EventHandler(feature_EnabledChanged);
				((TranslationTable)serviceProvider.TransTable).LanguageChanged -= new EventHandler(LanguageChanged);
			};
		}

		void feature_EnabledChanged(object sender, EventArgs e) {
            // Feature events may be raised off the UI thread; marshal through the owning strip so
            // the change runs on the thread that created it. Before the item is placed in a strip
            // there is no parent, so the state is set directly.
            if (BoundToolStripItem.GetCurrentParent() != null && BoundToolStripItem.GetCurrentParent().InvokeRequired)
            {
                BoundToolStripItem.GetCurrentParent().BeginInvoke((MethodInvoker)delegate()
                {
                    BoundToolStripItem.Enabled = feature.Enabled;
                });
            }
            else
                BoundToolStripItem.Enabled = feature.Enabled;
		} 

		/// <summary>
		/// Switching changes the feature's description and icon, so both are read back from the
		/// feature.
		/// </summary>
		void feature_Switched(object sender, FeatureEventArgs e) {
			// Update ToolTip
			BoundToolStripItem.ToolTipText = feature.Description;
			BoundToolStripItem.Image = feature.Image16x16;
		}



		/// <summary>
		/// Add a ToolstripLabel
		/// </summary>
		void InitializeLabel() {
			ToolStripStatusLabel toolStripLabel = new ToolStripStatusLabel();
			toolStripLabel.BorderSides = ToolStripStatusLabelBorderSides.None;
			toolStripLabel.Image = feature.Image16x16;
			toolStripLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			toolStripLabel.ImageScaling = ToolStripItemImageScaling.None;
			// The description doubles as the item name, so two features with the same description
			// give items with the same name.
			toolStripLabel.Name = feature.Description;
			// The item is sized to the icon exactly; with an empty text and no scaling only the
			// 16x16 image shows.
			toolStripLabel.Size = new System.Drawing.Size(feature.Image16x16.Width, feature.Image16x16.Height);
			toolStripLabel.Spring = false;
			toolStripLabel.Text = "";
			toolStripLabel.TextAlign = ContentAlignment.MiddleRight;
			toolStripLabel.ToolTipText = feature.Description;
			// Bottom margin is zero so the label lines up with the strip's lower edge.
			toolStripLabel.Margin = new Padding(2, 2, 2, 0); // Ensure margin
			BoundToolStripItem = toolStripLabel;
		}

		/// <summary>
		/// Add a ToolstripDropDownButton
		/// </summary>
		void InitializeDropDownButton() {
			// the object
			ToolStripDropDownButton toolStripDropDownButton = new ToolStripDropDownButton();
			toolStripDropDownButton.Image = feature.Image16x16;
			toolStripDropDownButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			toolStripDropDownButton.ImageScaling = ToolStripItemImageScaling.None;
			toolStripDropDownButton.Name = feature.Description;
			toolStripDropDownButton.Size = new System.Drawing.Size(feature.Image16x16.Width, feature.Image16x16.Height);
			toolStripDropDownButton.Text = "";
			toolStripDropDownButton.TextAlign = ContentAlignment.MiddleRight;
			toolStripDropDownButton.ToolTipText = feature.Description;

			// choice list
			ToolStripDropDown toolStripDropDown = new ToolStripDropDown();

			// add selection items
			ToolStripButton buttonSwitch;

			// loop throw the switching options
			foreach (System.Collections.Generic.KeyValuePair<Guid, string> entry in feature.Switches) {
				buttonSwitch = new ToolStripButton();
				// The Guid identifies the chosen switch in ClickHandler and in LanguageChanged.
				buttonSwitch.Guid = entry.Key;
				buttonSwitch.Text = entry.Value;
                // Automatic tooltips are turned off so the button does not show its own text as a
                // tooltip.
                buttonSwitch.AutoToolTip = false;
				buttonSwitch.Click += new EventHandler(ClickHandler);
				toolStripDropDown.Items.Add(buttonSwitch);
			}

			// put together
			toolStripDropDownButton.DropDown = toolStripDropDown;


			// asignment of the properties
			BoundToolStripItem = toolStripDropDownButton;
		}

		/// <summary>
		/// item is selected
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ClickHandler(object sender, EventArgs e) {
			// get the object
			ToolStripButton c1 = (ToolStripButton)sender;

			// set the Feature
			feature.OnSwitched(c1.Guid);
		}

		/// <summary>
		/// update the text to another language
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void LanguageChanged(object sender, EventArgs e) {
			// update ToolTip
			BoundToolStripItem.ToolTipText = feature.Description;

			// if there are selection items, they must be updated
			if (feature.Switchable) {
				// Every drop-down item is assumed to be a ToolStripButton created in
				// InitializeDropDownButton; the cast only holds while the item stays a drop-down
				// button, which Switchable decided in the constructor.
				foreach (ToolStripButton item in ((ToolStripDropDownButton)BoundToolStripItem).DropDown.Items) {
					// Each button keeps the switch Guid it was built with, so the text is looked
					// up again by that key in the new language.
					item.Text = feature.GetSwitchText(item.Guid);
				}
			}
		}

	}

}
