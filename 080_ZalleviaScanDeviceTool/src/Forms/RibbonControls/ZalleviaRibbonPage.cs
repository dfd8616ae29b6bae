/*
 * Ribbon page that translates its tab text and passes the editor service provider on to its
 * panels. Assigning a non-null provider subscribes the page to the table's language changes and
 * hands the provider to every item, each of which must be a ZalleviaRibbonPanel. RemoveAll deletes
 * every panel of one exact type, clearing each panel's nested ribbon items before the panel
 * itself.
 */
using System;
using System.ComponentModel;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Qios.DevSuite.Components;
using Qios.DevSuite.Components.Ribbon;

namespace Zallevia.Scan.DeviceTool.Forms.RibbonControls
{
    class ZalleviaRibbonPage : QRibbonPage, IEditorService
    {
        IEditorServiceProvider serviceProvider;

        [Browsable(false)]
        public IEditorServiceProvider ServiceProvider
        {
            get
            {
                return serviceProvider;
            }
            set
            {                
                // A null provider is stored but not handed to the panels, so they keep the
                // provider they had; UpdateTranslation then leaves Text unchanged.
                serviceProvider = value;

                if (serviceProvider != null)
                {
                    serviceProvider.TransTable.LanguageChanged += TransTable_LanguageChanged;

                    // Every item must be an ZalleviaRibbonPanel, or the cast throws.
                    foreach (ZalleviaRibbonPanel ribbonpanel in this.Items)
                    {
                        ribbonpanel.ServiceProvider = serviceProvider;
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
            // Both the provider and the key must be set; otherwise Text keeps its current value.
            if ((serviceProvider != null) && (translationKey != null))
                Text = serviceProvider.TransTable.Translate(this.translationKey);
        }

        public void RemoveAll(Type type)
        {
            // A type that is not QRibbonPanel or derived from it returns at once, so no item is
            // removed.
            if (!typeof(QRibbonPanel).IsAssignableFrom(type))
                return;

            // Walking from the last index down keeps the indexes of not-yet-visited items valid
            // while items are removed.
            for (int index = this.Items.Count - 1; index >= 0; index--) 
            {
                // The comparison is on the exact type: RemoveAll(typeof(ZalleviaRibbonPanel))
                // leaves ZalleviaDeviceRibbonPanel instances in place.
                if (this.Items[index].GetType() == type)
                {
                    QRibbonPanel panel = (QRibbonPanel)this.Items[index];
                    RemoveRibbonItems(panel.Items);
                    this.Items.Remove(panel);
                }
            } 
        }

        private void RemoveRibbonItems(QPartCollection items)
        {
            // Works depth-first: an item's children are removed before the item itself, and parts
            // that are not QRibbonItem stay in the collection.
            for (int index = items.Count - 1; index >= 0; index--)
            {
                QRibbonItem ribbonItem = items[index] as QRibbonItem;
                if (ribbonItem != null)
                {
                    if (ribbonItem.Items.Count > 0)
                        RemoveRibbonItems(ribbonItem.Items);

                    items.Remove((QRibbonItem)items[index]);
                }
            }
        }
    }
}
