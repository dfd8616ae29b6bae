/*
 * Keeps an editor service provider and a translation key, and assigning either one re-reads the
 * title from the provider's translation table. A non-null provider also subscribes the panel to
 * language changes and is handed on to the items that accept it. The constructor makes the
 * caption's dialog button visible.
 */
using System;
using System.ComponentModel;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Qios.DevSuite.Components;
using Qios.DevSuite.Components.Ribbon;

namespace Zallevia.Scan.DeviceTool.Forms.RibbonControls
{
    /// <summary>
    /// Ribbon panel that translates its title and hands the provider on to its Zallevia items.
    /// </summary>
    class ZalleviaRibbonPanel : QRibbonPanel, IEditorService
    {
        IEditorServiceProvider serviceProvider;

        public ZalleviaRibbonPanel()
        {
            // QTristateBool.True sets the caption's dialog button to visible for every panel built
            // through this constructor.
            this.Configuration.CaptionConfiguration.ShowDialogConfiguration.Visible = QTristateBool.True;               
        }

        [Browsable(false)]
        public IEditorServiceProvider ServiceProvider
        {
            get
            {
                return serviceProvider;
            }
            set
            {
                // A null provider is stored but not handed on, so items keep the provider they
                // had, and the title stays as it is.
                serviceProvider = value;

                // Here I register to catch the language changed event.
                // Send it on to our items.
                if (serviceProvider != null)
                {
                    serviceProvider.TransTable.LanguageChanged += TransTable_LanguageChanged;

                    foreach (Object obj in this.Items)
                    {
                        // Items that are not Zallevia ribbon items are skipped, not cast.
                        ZalleviaRibbonItem item = obj as ZalleviaRibbonItem;
                        if (item != null)
                        {
                            item.ServiceProvider = serviceProvider;
                        }
                    }
                }
                UpdateTranslation();
            }
        }
        private void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            UpdateTranslation();
        }
        String translationKey;
        [Category("Editor - LongText")]
        [DefaultValue(null)]
        public string TranslationKey
        {
            set
            {
                // An empty key is stored as null, and with no key UpdateTranslation leaves the
                // title unchanged.
                if (value != null) if (value.Length == 0) value = null;
                this.translationKey = value;
                UpdateTranslation();
            }
            get
            {
                return translationKey;
            }
        }

        private void UpdateTranslation()
        {
            // The title is replaced only when both a provider and a key are present, for example
            // after the key is set and the language changes.
            if ((serviceProvider != null) && (translationKey != null))
                Title = serviceProvider.TransTable.Translate(this.translationKey);
        }

    }
}
