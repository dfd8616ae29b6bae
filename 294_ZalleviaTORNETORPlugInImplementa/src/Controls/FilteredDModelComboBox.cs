using System;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Forms;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    /// Derived from DModelComboBox to use filtering
    /// </summary>
    public class FilteredDModelComboBox : DModelComboBox
    {
        private ComboBoxFilter m_comboBoxFilter;

        /// <summary>
        /// Initializes a new instance of the <see cref="FilteredDModelComboBox"/> class.
        /// </summary>
        /// <param name="type">The value type.</param>
        /// <param name="comboBoxFilter">The filter to apply to the editor control.</param>
        public FilteredDModelComboBox(Type type, ComboBoxFilter comboBoxFilter) : base(type)
        {
            m_comboBoxFilter = comboBoxFilter;
        }

        /// <summary>
        /// Creates and initializes the editor control
        /// and sets the given filter on it.
        /// </summary>
        /// <returns>The instantiated ComboBox to use to edit the data.</returns>
        public override Control CreateEditorControl()
        {
            Control retVal = base.CreateEditorControl();

            Zallevia.EditorSDK.Forms.ComboBox editorControl = retVal as Zallevia.EditorSDK.Forms.ComboBox;
            if (editorControl != null)
            {
                // set the given filter
                editorControl.ComboBoxFilter = m_comboBoxFilter;
            }

            return retVal;
        }
    }
}
