using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;

namespace EditorSdk.Tests
{
    public class EditorSdkGridBehaviourTests
    {
        static ArrayVar Records(int count)
        {
            ArrayVar records = new ArrayVar("Params", new ParaRecord("Template", (Variant)0));
            for (int i = 0; i < count; i++)
                records.Add(new ParaRecord("P" + i, (Variant)0), "Rec");
            return records;
        }

        [Fact]
        public void HidingTheColumnHeaderTwiceKeepsItsHeight()
        {
            using (SDataGrid grid = new SDataGrid())
            {
                int height = grid.Rows[0].Height;
                Assert.True(height > 0);

                grid.ShowColHeader = false;
                grid.ShowColHeader = false;
                grid.ShowColHeader = true;

                Assert.Equal(height, grid.Rows[0].Height);
            }
        }

        [Fact]
        public void LinkedControlOverAnEmptyCellIsPlaced()
        {
            using (Form form = new Form())
            {
                SDataGrid grid = new SDataGrid();
                grid.Dock = DockStyle.Fill;
                form.Controls.Add(grid);
                grid.Redim(3, 3);
                grid.Rows[1].Height = 60;
                form.Show();
                Application.DoEvents();

                TextBox box = new TextBox();
                grid.Controls.Add(box);
                grid.LinkedControls.Add(box, new SourceGrid2.Position(1, 1));
                Assert.Null(grid.GetCell(1, 1));

                grid.RefreshLinkedControlsBounds();

                Assert.Equal(grid.PositionToDisplayRect(new SourceGrid2.Position(1, 1)).Top, box.Top);
            }
        }

        [Fact]
        public void RemovingTheLastFocusableColumnDoesNotHang()
        {
            Exception error = null;
            Thread worker = new Thread(() =>
            {
                try
                {
                    using (ParaDataGrid grid = new ParaDataGrid())
                    {
                        grid.DataSource = new VarDataTable(Records(4));
                        grid.Selection.SetFocusPosition(new SourceGrid2.Position(3, 2));
                        Assert.Equal(3, grid.Selection.FocusPosition.Row);

                        // only the (unselectable) name column is left to take the focus
                        grid.ColumnStyles.Remove(grid.ValueColumn);

                        Assert.True(grid.Selection.FocusPosition.IsEmpty());
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            worker.IsBackground = true;
            worker.SetApartmentState(ApartmentState.STA);
            worker.Start();

            Assert.True(worker.Join(TimeSpan.FromSeconds(30)), "removing the column never returned");
            Assert.Null(error);
        }

        [Fact]
        public void ClonedFlagsRecordCopiesAFlagsEnum()
        {
            ParaRecord record = new ParaRecord("Mode", (Variant)0);
            record.Flags = true;
            record.AddEnumEntry("Left", 1);
            record.AddEnumEntry("Right", 2);

            ParaRecord copy = (ParaRecord)record.Clone();
            ParaRecord target = new ParaRecord("Target", (Variant)0);
            copy.CopyTo(target);

            Assert.True(((SimpleVar)target["Value"]).EnumEntries.Flags);
        }
    }
}
