using System;
using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2;
using System.Data;
using SourceGrid2.Cells.Real;
using SourceGrid2.Cells.Virtual;
using SourceGrid2.VisualModels;
using SourceGrid2.BehaviorModels;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.EditorSDK;
using System.Windows.Forms;
using SourceGrid2.DataModels;
using Zallevia.EditorSDK.Unit;
using ColumnStyle = Zallevia.EditorSDK.Forms.Grid.ColumnStyle;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class UnitCellStyle : CellStyle
    {
        /// <summary>
        /// Constructor for <see cref="UnitCellStyle"/> objects.
        /// Initializes an instance of the <see cref="UnitCellStyle"/> class with the specified visual model and data model type.
        /// </summary>
        /// <param name="vModelText">The visual model.</param>
        /// <param name="dataModelType">Type of the data model.</param>
        public UnitCellStyle(VModelText vModelText, Type dataModelType)
            : base(vModelText, dataModelType)
        {
        }

        /// <summary>
        /// Constructor for <see cref="UnitCellStyle"/> objects.
        /// Initializes an instance of the <see cref="UnitCellStyle"/> class using the properties of the <see cref="UnitCellStyle"/> class.
        /// </summary>
        public UnitCellStyle()
            : base(new VModelText(), typeof(DataModelBase))
        {
        }

        /// <summary>
        /// Creates the cell.
        /// </summary>
        /// <param name="dataRow">The data row.</param>
        /// <param name="dataColumn">The data column.</param>
        /// <param name="dataModel">The data model.</param>
        /// <param name="colStyle">The col style.</param>
        /// <returns></returns>
        public override Cell CreateCell(DataRow dataRow, DataColumn dataColumn, IDataModel dataModel, ColumnStyle colStyle)
        {
            Cell cell = new UnitCell(dataRow, dataColumn, colStyle);
            cell.DataModel = null;
            cell.VisualModel = VisualModel;
            cell.Behaviors[0] = SourceGrid2.BehaviorModels.Unselectable.Default;
            // behavior
            SetBehaviors(cell, false);

            return cell;
        }
    }

}
