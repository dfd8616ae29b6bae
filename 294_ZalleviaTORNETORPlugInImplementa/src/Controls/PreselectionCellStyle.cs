/*
 * Creates PreselectionCell instances for a grid column. Each cell gets its own copy of the style's
 * text visual model, because every cell rewrites its formats for its own unit. The unit type table
 * is taken lazily from the ServiceProvider and cached.
 */
#region Imports

using System;
using System.Data;
using System.Data.Common;
using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2.Cells.Real;
using SourceGrid2.DataModels;
using Zallevia.EditorSDK.Unit;

#endregion



namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class PreselectionCellStyle : CellStyle
    {
        #region Fields

        private UnitTypeTable m_unitTypeTable;

        #endregion Fields


        #region Constructors

        public PreselectionCellStyle(VModelText vModelText, Type dataModelType)
            : base(vModelText, dataModelType)
        {
        }

        public PreselectionCellStyle():base (new VModelText(), typeof(DModelTextBox))
        {
        }

        #endregion

        public override Cell CreateCell(DataRow dataRow, DataColumn dataColumn, IDataModel dataModel, ColumnStyle colStyle)
        {
            // Each cell gets its own clone of the visual model, because UpdateUnit rewrites the
            // formats on it; a shared model would carry one row's unit format into every row.
            // UpdateVariable runs last, after the VModelText is assigned, so the initial formats
            // can be applied.
            var cell = new PreselectionCell(dataRow, dataColumn, colStyle, UnitTypeTable);
            cell.DataModel = dataModel;
            cell.VisualModel = (VModelText)VisualModel.Clone(false);
            cell.Behaviors[0] = BModelDataCommon.Default;
            SetBehaviors(cell);
            cell.UpdateVariable();
            return cell;
        }

        private UnitTypeTable UnitTypeTable
        {
            get
            {
                // The table is fetched from the ServiceProvider on first use and reused after
                // that.
                if (m_unitTypeTable == null)
                    m_unitTypeTable = (UnitTypeTable)ServiceProvider.GetService(typeof(UnitTypeTable));
                return m_unitTypeTable;
            }
        }
    }
}
