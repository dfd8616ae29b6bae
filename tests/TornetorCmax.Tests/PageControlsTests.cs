using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY;

namespace TornetorCmax.Tests
{
    /// <summary>
    /// The controls on the CMAX's pages: the command bar (CMAXCommandUserControl), the drive records tabs (DriveRecordsTabPage
    /// and its profile tab) and the demo sequence panel (DemoModeControl).
    /// </summary>
    public class PageControlsTests : IDisposable
    {
        private readonly OpenedCmax cmax = new OpenedCmax();

        public void Dispose()
        {
            cmax.Dispose();
        }

        /// <summary>A private field, also one declared by a base class.</summary>
        private static T Field<T>(object control, string name)
        {
            for (Type type = control.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (field != null) return (T)field.GetValue(control);
            }
            throw new MissingFieldException(control.GetType().Name, name);
        }

        [Fact]
        public void ACommandBarGoneOfflineKeepsDownloadAndSyncOffWhenWriteAccessReturns()
        {
            var drives = cmax.Params.Drives;
            using (var bar = new CMAXCommandUserControl())
            {
                drives.Plugin.Status.WriteAccess.Value = true;
                bar.ServiceProvider = cmax.ServiceProvider;
                drives.Device.Status.Online.Value = true;
                Assert.True(Field<Control>(bar, "downloadButton").Enabled);

                drives.Device.Status.Online.Value = false;
                drives.Plugin.Status.WriteAccess.Value = false;
                drives.Plugin.Status.WriteAccess.Value = true;
                Assert.False(Field<Control>(bar, "downloadButton").Enabled);
                Assert.False(Field<Control>(bar, "syncButton").Enabled);
            }
        }

        [Fact]
        public void TheDriveRecordsPageOfAxisYDeletesAxisYsRecord()
        {
            var x = cmax.Params.CMAX.Axis[0].PositionTable;
            var y = cmax.Params.CMAX.Axis[1].PositionTable;
            x[0].Comment.Value = "x1";
            y[0].Comment.Value = "y1";
            y[1].Comment.Value = "y2";
            using (var page = new DriveRecordsYPage { ServiceProvider = cmax.ServiceProvider })
            {
                // "delete row" on record 1 of the first tab, as its context menu does
                CMAXTable grid = Field<CMAXTable>(Field<DriveRecordsTabPage[]>(page, "tabPages")[0], "grid");
                typeof(CMAXTable).GetMethod("OnDeleteRow", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { 0 });
                Assert.Equal("y2", y[0].Comment.Value);
                Assert.Equal("x1", x[0].Comment.Value);
            }
        }

        [Fact]
        public void TheLastDriveRecordOfAForceIsLockedInTheProfileTab()
        {
            var x = cmax.Params.CMAX.Axis[0].PositionTable;
            var last = x[x.GetCount() - 1];
            last.DisplayEnable.Value = true;
            last.ControlType.Value = CMAXVarsT.ControlTypeEnum.Force;
            using (var page = new DriveRecordsXPage { ServiceProvider = cmax.ServiceProvider })
            {
                // a force record has no acceleration of its own (column 6)
                CMAXTable grid = Field<CMAXTable>(Field<DriveRecordsTabPage[]>(page, "tabPages")[1], "grid");
                var cell = (DataCell)grid[grid.Rows.Count - 1, 6];
                Assert.True(cell.Locked);
            }
        }

        [Fact]
        public void TheDemoSequenceShowsAnEntryAddedElsewhereAndANoRecordSelection()
        {
            var axis = cmax.Params.CMAX.Axis[0];
            using (var demo = new DemoModeControl())
            {
                demo.ServiceProvider = cmax.ServiceProvider;
                demo.DemoModeParameter = axis.DemoMode;
                demo.OnSelection();

                // the sequence is shared by the demo panels of three pages: an entry added by another one is shown here
                CMAXVarsT.TypeDemoModeT.SequenceListT list = axis.DemoMode.SequenceList.GetVar();
                list.Add(list.CreateMember("Entry1"));
                Assert.Equal(1, Field<ListBox>(demo, "lbxSequenceList").Items.Count);

                // a record selected, then none
                axis.Plugin.IndexPositionTable.Value = 1;
                axis.Plugin.IndexPositionTable.Value = -1;
                Assert.False(Field<Control>(demo, "btnAdd").Enabled);
                demo.OnDeselection();
            }
        }
    }
}
