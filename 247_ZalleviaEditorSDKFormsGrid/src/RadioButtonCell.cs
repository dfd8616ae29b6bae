/*
 * Defines a data cell type for radio-button columns with no behaviour of its own; each constructor
 * passes its arguments straight to the matching DataCell constructor.
 */
using System.Data;
using Zallevia.EditorSDK.Data;

namespace Zallevia.EditorSDK.Forms.Grid
{
    public class RadioButtonCell : DataCell
    {
        public RadioButtonCell(DataCell baseCell) : base(baseCell)
        {
        }

        public RadioButtonCell(DataRow row, DataColumn column) : base(row, column)
        {
        }

        public RadioButtonCell(DataRow row, DataColumn column, IMapping mapping) : base(row, column, mapping)
        {
        }

        public RadioButtonCell(Variable variable) : base(variable)
        {
        }
    }
}
