using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Policy;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using SourceGrid2;
using SourceGrid2.Cells;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid
{
    /// <summary>
    /// A combo box data model whose items are shown as "original (additional)" but give back the
    /// plain original text as the edited value.
    /// </summary>
    public class DataModelEnhancedEnum : DModelComboBox
    {
        public IEditorServiceProvider ServiceProvider { get; private set; }
        public Dictionary<string, string> EnhancedEnumMapping { get; private set; }

        private readonly List<EnhancedEnumEntry> enhancedEnumEntries;
        private SimpleVar valueVar;
        private RecordTypeComboBoxFilter comboBoxFilter;

        /// <summary>
        /// The entries are kept by reference rather than copied. The mapping is built at once, so a
        /// null service provider or entry list throws here.
        /// </summary>
        public DataModelEnhancedEnum(Type type, IEditorServiceProvider serviceProvider, List<EnhancedEnumEntry> enhancedEnumEntries, RecordTypeComboBoxFilter cbFilter)
            : base(type)
        {
            this.ServiceProvider = serviceProvider;
            this.enhancedEnumEntries = enhancedEnumEntries;
            this.EnhancedEnumMapping = new Dictionary<string, string>();
            this.comboBoxFilter = cbFilter;

            // The handler is never removed, so the translation table keeps this model alive.
            this.ServiceProvider.TransTable.LanguageChanged += this.TransTable_LanguageChanged;
            this.UpdateMapping();
        }

        /// <summary>
        /// The bound variable is detached while the items are rewritten. GetEditedValue binds it
        /// again, so the two must always run in pairs.
        /// </summary>
        public override ComboBox GetEditorComboBox(GridSubPanel p_GridSubPanel)
        {
            ComboBox editorComboBox = base.GetEditorComboBox(p_GridSubPanel);

            // Save value variable of the combo box
            this.valueVar = editorComboBox.ValueVarLink;

            // Unbind value variable of the combo box to avoid side-effects while applying
            // the Enhanced Enum filtering to the combo box
            editorComboBox.ValueVarLink = null;

            // Apply Enhanced Enum to combo box items
            for (int i = 0; i < editorComboBox.Items.Count; ++i)
            {
                var itemStr = editorComboBox.Items[i].ToString();
                // Items that have no mapping keep their original text.
                if (this.EnhancedEnumMapping.ContainsKey(itemStr))
                {
                    editorComboBox.Items[i] = this.EnhancedEnumMapping[itemStr];
                }
            }

            // Turn off the ComboBox translation because of the additional appending of the enum translation string
            editorComboBox.Translate = false;

            // Assigning record type filter
            editorComboBox.ComboBoxFilter = this.comboBoxFilter;

            return editorComboBox;
        }

        public override object GetEditedValue()
        {
            // This gets the same editor combo box again for the cell being edited, so the display
            // text can be mapped back.
            ComboBox comboBoxValue = base.GetEditorComboBox(this.EditCell.Grid.PanelAtPosition(this.EditPosition));
            string displayValue = comboBoxValue.Text;
            comboBoxValue.Translate = true;

            // Rebind the ComboBox value variable
            comboBoxValue.ValueVarLink = this.valueVar;

            // The display text is mapped back to its original text before the base reads the
            // value. For example, "Off (motor free)" becomes "Off".
            if (this.EnhancedEnumMapping.ContainsValue(displayValue))
            {
                // We can be sure to find a valid key here since we 
                // already checked if the display value exists in our collection
                foreach (var pair in this.EnhancedEnumMapping)
                {
                    if (displayValue.Equals(pair.Value))
                    {
                        comboBoxValue.Text = pair.Key;
                        break;
                    }
                }
            }
            else
            {
                // Text not found in the mapping is passed on unchanged.
                comboBoxValue.Text = displayValue;
            }

            return base.GetEditedValue();
        }

        private void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            UpdateMapping();
        }

        public string GetAdditionalText(string originalText)
        {
            foreach (var entry in this.enhancedEnumEntries)
            {
                // Matches against the current translation; returns null if nothing matches.
                if (originalText.Equals(this.ServiceProvider.TransTable[entry.OriginalText].TranslatedMsg))
                {
                    return this.ServiceProvider.TransTable[entry.AdditionalText].TranslatedMsg;
                }
            }
            return null;
        }

        /// <summary>
        /// The mapping is rebuilt whenever the language changes, so the keys always match the
        /// current translations.
        /// </summary>
        private void UpdateMapping()
        {
            this.EnhancedEnumMapping.Clear();
            foreach (var entry in this.enhancedEnumEntries)
            {
                // Translate the original message and the message we should encapsulate
                var originalMsg = this.ServiceProvider.TransTable[entry.OriginalText].TranslatedMsg;
                var encaMsg = this.ServiceProvider.TransTable[entry.AdditionalText].TranslatedMsg;

                // Add new message that keeps the original message for comparison but builds a new string to display
                string newMsg = string.Format (CultureInfo.InvariantCulture, "{0} ({1})", originalMsg, encaMsg);
                // Add throws if two entries translate to the same original text.
                this.EnhancedEnumMapping.Add(originalMsg, newMsg);
            }
        }
    }
}
