/*
 * Ribbon item that takes its title and tooltip from a translation table and sends a command string
 * through the editor service provider when it is activated. Assigning a provider moves the
 * LanguageChanged subscription from the old provider's table to the new one, then retranslates at
 * once. Setting either key also retranslates. Empty keys are stored as null, so they count as
 * unset, and an unset key leaves the existing text untouched.
 */
using System;
using System.ComponentModel;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Qios.DevSuite.Components;
using Qios.DevSuite.Components.Ribbon;


namespace Zallevia.Scan.DeviceTool.Forms.RibbonControls
{
    public class ZalleviaRibbonItem : QRibbonItem, IEditorService
    {
        IEditorServiceProvider serviceProvider;

        public virtual string Command { get; set; }        

        String translationKey;
        String toolTipTranslationKey;

        public ZalleviaRibbonItem()
        {
            // An empty command means OnItemActivated never sends anything until a command is set.
            this.Command = string.Empty;
        }
        
        /// <summary>
        ///  Provides additional services to the editorable quater item  
        /// </summary>
        [Browsable(false)]
        public IEditorServiceProvider ServiceProvider
        {
            set
            {
                // pending connection

                if (serviceProvider != null)
                    serviceProvider.TransTable.LanguageChanged -= TransTableLanguageChanged;

                serviceProvider = value;

                // connection

                if (serviceProvider != null)
                    serviceProvider.TransTable.LanguageChanged += TransTableLanguageChanged;

                UpdateTranslation();
            }
            get
            {
                return serviceProvider;
            }
        }

        [Category("Editor - Translation")]
        [DefaultValue(null)]
        public string TranslationKey
        {
            set
            {
                // An empty string is turned into null, so "" and null both mean no translation and
                // UpdateTranslation leaves Title alone.
                if (value != null) if (value.Length == 0) value = null;
                this.translationKey = value;
                UpdateTranslation();
            }
            get
            {
                return translationKey;
            }
        }

        [Category("Editor - Translation")]
        [DefaultValue(null)]
        public string ToolTipTranslationKey
        {
            set
            {
                if (value != null) if (value.Length == 0) value = null;
                this.toolTipTranslationKey = value;
                UpdateTranslation();
            }
            get
            {
                return toolTipTranslationKey;
            }
        }

        protected override void OnItemActivated(QCompositeEventArgs e)
        {
            // The base handler runs first, and then the command is sent only if all of these hold:
            // a command is set, a provider exists, and the item is either pressed, or hot-normal
            // with no child items.
            base.OnItemActivated(e);

            if ((string.IsNullOrEmpty(this.Command) == false) &&
                (serviceProvider != null) &&
                ((ItemState == QItemStates.ItemPressed) ||
                 ((ItemState == QItemStates.HotNormal) && (this.Items.Count == 0))))
            {
                // Send the command using the service.
                serviceProvider.SendCommand(this.Command, new Zallevia.EditorSDK.CommandEventArgs(this));
            }
        }

        private void UpdateTranslation()
        {
            // Without a provider nothing changes; with one, each key that is set overwrites its
            // text with the translation, independently of the other.
            if (serviceProvider != null)
            {
                if (translationKey != null)
                    Title = serviceProvider.TransTable.Translate(translationKey);

                if (toolTipTranslationKey != null)
                    ToolTipText = serviceProvider.TransTable.Translate(toolTipTranslationKey);
            }
        }
        private void TransTableLanguageChanged(object sender, System.EventArgs e)
        {
            UpdateTranslation();
        }
    }
}
