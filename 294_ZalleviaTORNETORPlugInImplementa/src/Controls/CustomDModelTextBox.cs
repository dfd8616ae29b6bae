using System;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2.Cells;
using SourceGrid2;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Interfaces;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    /// Represents a customized DModelTextBox
    /// </summary>
    public class CustomDModelTextBox : DModelTextBox
    {
        /// <summary>
        /// Constructs a new instance of CustomDModelTextBox class.
        /// </summary>
        /// <param name="type"></param>
        public CustomDModelTextBox(Type type)
            : base(type)
        {
        }

        /// <summary>
        /// Overrides the base instance of DModelTextBox to set the color of the edited text
        /// to the system window text color.
        /// </summary>
        /// <param name="p_Cell"></param>
        /// <param name="p_Position"></param>
        /// <param name="p_StartEditValue"></param>
        protected override void SetupEditControl(ICellVirtual p_Cell,
            Position p_Position, object p_StartEditValue)
        {
            base.SetupEditControl(p_Cell, p_Position, p_StartEditValue);

            SourceGrid2.Cells.ICellVirtual cell = p_Cell as SourceGrid2.Cells.ICellVirtual;
            Zallevia.EditorSDK.Forms.TextBox textBox = GetEditorTextBox(cell.Grid.PanelAtPosition(p_Position));
            textBox.ForeColor = SystemColors.WindowText;
        }     
    }
}
