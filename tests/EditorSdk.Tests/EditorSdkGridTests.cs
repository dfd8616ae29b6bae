using System.Windows.Forms;
using Xunit;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;

namespace EditorSdk.Tests
{
    public class EditorSdkGridTests
    {
        [Fact]
        public void GridShowsAndEditsParameterRecords()
        {
            ArrayVar records = new ArrayVar("Params", new ParaRecord("Template", (Variant)0));
            records.Add(new ParaRecord("Speed", (Variant)5), "Rec");
            records.Add(new ParaRecord("Accel", (Variant)9), "Rec");
            using (Form form = new Form())
            {
                ParaDataGrid grid = new ParaDataGrid();
                grid.Dock = DockStyle.Fill;
                form.Controls.Add(grid);
                grid.DataSource = new VarDataTable(records);
                form.Show();
                Application.DoEvents();

                Assert.Equal(3, grid.RowsCount);
                SourceGrid2.Position valuePos = new SourceGrid2.Position(1, 2);
                SourceGrid2.Cells.ICellVirtual cell = grid.GetCell(valuePos);
                Assert.Equal("5", cell.GetDisplayText(valuePos));
                Assert.Equal("Accel", grid.GetCell(2, 1).GetDisplayText(new SourceGrid2.Position(2, 1)));

                Assert.True(cell.DataModel.SetCellValue(cell, valuePos, 7));
                Assert.Equal(7, records[0]["Value"].Value.IntValue);

                // typing into the cell: the editor control appears over it and writes the variable on Enter
                Assert.True(cell.StartEdit(valuePos, "8"));
                Assert.True(cell.IsEditing(valuePos));
                cell.EndEdit(false);
                Assert.False(cell.IsEditing(valuePos));
                Assert.Equal(8, records[0]["Value"].Value.IntValue);

                records[1]["Value"].Value = (Variant)11;
                Application.DoEvents();
                Assert.Equal("11", grid.GetCell(2, 2).GetDisplayText(new SourceGrid2.Position(2, 2)));
            }
        }
    }
}
