/*
 * Builds a tool strip item for a feature and keeps it in step with that feature. A switchable
 * feature gets a drop-down button with one entry per switch, whose clicks pass the chosen Guid
 * back to the feature; otherwise a borderless status label shows its image. Enabled state,
 * tooltip, image and switch texts are refreshed from the feature's Switched and EnabledChanged
 * events and the translation table's LanguageChanged event. All three subscriptions are released
 * when the bound item is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;


namespace Zallevia.Scan.Forms
{
    /// <summary>
    /// This class binds a feature to a tool strip item.
    /// </summary>
    public class ToolStripFeatureBinder
    {
        /// <summary>
        /// The feature the item mirrors; its events are subscribed in the constructor.
        /// </summary>
        private readonly IFeature feature;

        /// <summary>
        /// Assigned once, by InitializeLabel or InitializeDropDownButton, during construction.
        /// </summary>
        public ToolStripItem BoundToolStripItem { get; private set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripFeatureBinder"/> class.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        /// <param name="feature">The feature.</param>
        public ToolStripFeatureBinder(EditorServiceProvider serviceProvider, IFeature feature)
        {
            this.feature = feature;
            this.feature.Switched += feature_Switched;
            this.feature.EnabledChanged += feature_EnabledChanged;

            var transTable = serviceProvider.TransTable;
            transTable.LanguageChanged += LanguageChanged;
            // Switchable decides the item type, and LanguageChanged later relies on the same value
            // to cast to ToolStripDropDownButton.
            if (feature.Switchable)
                InitializeDropDownButton();
            else
                InitializeLabel();

            BoundToolStripItem.Enabled = feature.Enabled;
            // Unhooking on item disposal drops the feature's and translation table's references to
            // this binder; the lambda captures transTable because the service provider is not
            // kept.
            BoundToolStripItem.Disposed += (s, e) =>
            {
                this.feature.Switched -= feature_Switched;
                this.feature.EnabledChanged -= feature_EnabledChanged;
                transTable.LanguageChanged -= LanguageChanged;
            };
        }


        private void feature_EnabledChanged(object sender, EventArgs e)
        {
            // When the item's parent was created on another thread, the update is queued to that
            // thread; with no parent the property is set directly on the calling thread.
            if (BoundToolStripItem.GetCurrentParent() != null && BoundToolStripItem.GetCurrentParent().InvokeRequired)
            {
                // because we do it here we don't have to check whether we've been disposed already
                BoundToolStripItem.GetCurrentParent().BeginInvoke(
                    new MethodInvoker(() => { BoundToolStripItem.Enabled = feature.Enabled; }));
            }
            else
                BoundToolStripItem.Enabled = feature.Enabled;
        }

        /// <summary>
        /// Rereads the description and 16x16 image from the feature after each switch.
        /// </summary>
        private void feature_Switched(object sender, FeatureEventArgs e)
        {
            BoundToolStripItem.ToolTipText = feature.Description;
            BoundToolStripItem.Image = feature.Image16x16;
        }

        private void InitializeLabel()
        {
            // The label is sized from the feature's 16x16 image, so Image16x16 must not be null
            // when a non-switchable feature is bound.
            BoundToolStripItem = new ToolStripStatusLabel()
            {
                BorderSides = ToolStripStatusLabelBorderSides.None,
                Image = feature.Image16x16,
                ImageAlign = ContentAlignment.MiddleCenter,
                ImageScaling = ToolStripItemImageScaling.None,
                Name = feature.Description,
                Size = new Size(feature.Image16x16.Width, feature.Image16x16.Height),
                Spring = false,
                Text = "",
                TextAlign = ContentAlignment.MiddleRight,
                ToolTipText = feature.Description,
                Margin = new Padding(2, 2, 2, 0),
            };
        }

        private void InitializeDropDownButton()
        {
            var item = new ToolStripDropDownButton()
            {
                Image = feature.Image16x16,
                ImageAlign = ContentAlignment.MiddleRight,
                ImageScaling = ToolStripItemImageScaling.None,
                Name = feature.Description,
                Size = new Size(feature.Image16x16.Width, feature.Image16x16.Height),
                Text = "",
                TextAlign = ContentAlignment.MiddleRight,
                ToolTipText = feature.Description
            };
            var toolStrip = new ToolStripDropDown();

            // Each Switches entry pairs a Guid key with the display text of its button.
            foreach (var keyValuePair in feature.Switches)
            {
                var toolStripItem = new ToolStripButton
                {
                    Guid = keyValuePair.Key,
                    Text = keyValuePair.Value,
                };
                toolStripItem.AutoToolTip = false; // or else tooltip would contain "true"/"false"
                // All entries share ClickHandler, which tells them apart by Guid.
                toolStripItem.Click += ClickHandler;
                toolStrip.Items.Add(toolStripItem);
            }

            item.DropDown = toolStrip;
            BoundToolStripItem = item;
        }


        private void ClickHandler(object sender, EventArgs e)
        {
            // The cast holds because ClickHandler is attached only to buttons of this namespace's
            // ToolStripButton type.
            var toolStripItem = (ToolStripButton)sender;
            feature.OnSwitched(toolStripItem.Guid);
        }


        private void LanguageChanged(object sender, EventArgs e)
        {
            // Texts are reread from the feature rather than cached, so they follow the new
            // language.
            BoundToolStripItem.ToolTipText = feature.Description;
            if (feature.Switchable)
            {
                // Each button's text is looked up by its Guid through GetSwitchText.
                foreach (ToolStripButton toolStripItem in ((ToolStripDropDownButton)BoundToolStripItem).DropDown.Items)
                    toolStripItem.Text = feature.GetSwitchText(toolStripItem.Guid);
            }
        }
    }
}
