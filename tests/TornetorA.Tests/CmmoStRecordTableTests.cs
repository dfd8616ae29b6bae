using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.RecordTable;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.Managers;

namespace TornetorA.Tests
{
    /// <summary>The record table page of a configured CMMO-ST: its four tabs over one record table.</summary>
    public class CmmoStRecordTableTests : IDisposable
    {
        private readonly CmmoStPlugIn plugin = new CmmoStPlugIn();

        public CmmoStRecordTableTests()
        {
            plugin.Initialize(null);
            plugin.Open();
        }

        public void Dispose()
        {
            plugin.Dispose();
        }

        private CmmoStGuiManager Gui
        {
            get { return (CmmoStGuiManager)plugin.GUIManager; }
        }

        private static IEnumerable<DrivesTreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (DrivesTreeNode node in nodes.OfType<DrivesTreeNode>())
            {
                yield return node;
                foreach (DrivesTreeNode child in Nodes(node.Nodes)) yield return child;
            }
        }

        private static CmmoBasePositionTable Grid(Control control)
        {
            return control as CmmoBasePositionTable ?? control.Controls.Cast<Control>().Select(Grid).FirstOrDefault(g => g != null);
        }

        /// <summary>Types the text into the grid's cell as the user does: the cell's editor takes it and ends the edit.</summary>
        private static void Type(CmmoBasePositionTable grid, int row, int column, string text)
        {
            var cell = (DataCell)grid.GetCell(row, column);
            Assert.True(cell.StartEdit(new SourceGrid2.Position(row, column), text));
            cell.EndEdit(false);
        }

        [Fact]
        public void EachTabOpensAndATargetTypedOnTheLimitsTabIsTheBasicDataTabs()
        {
            // configured on the configuration page: controller 502, motor 701, axis 1001
            Gui.GetPage(Nodes(Gui.DeviceTreeNode.Nodes).First(n => n.DrivesMainPageType == typeof(CmmoStPlugIn).Assembly.GetType("Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.ConfigurationPage", true)));
            var repositories = plugin.DataManager.RepositoryFactory;
            var controller = repositories.GetControllerRepository().GetControllerById(502);
            plugin.Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value = true;
            plugin.DataManager.SendCommand("ApplyConfigurationChanges", new Zallevia.EditorSDK.CommandEventArgs(new Configuration
            {
                Controller = controller,
                Motor = repositories.GetMotorRepository().GetMotorById(controller, 701),
                Axis = repositories.GetAxisRepository().GetAxisById(1001),
                MountingKit = repositories.GetMountingKitRepository().GetDefaultMountingKit()
            }));
            var record = plugin.Params.CmmoBase.Data.Controller.RecordTable.List[1];
            record.Type.Value = CMMOBaseVarsT.RecordTypesEnum.PosAbsolute;

            using (var window = new Form())
            {
                Gui.MainControl.Dock = DockStyle.Fill;
                window.Controls.Add(Gui.MainControl);
                window.Show();
                DrivesTreeNode node = Nodes(Gui.DeviceTreeNode.Nodes).First(n => n.DrivesMainPageType == typeof(RecordTablePage));
                Gui.MainControlPanel.DeviceTree.SelectedNode = node;
                var page = (RecordTablePage)Gui.GetPage(node);

                // each tab in turn, the messages tab with no comparator in use
                var opened = new List<Type> { page.CurrentPage.GetType() };
                while (!page.IsLastTab())
                {
                    page.NextTab();
                    opened.Add(page.CurrentPage.GetType());
                }
                Assert.Equal(new[] { typeof(BasicDataPage), typeof(BasicDataLimitsPage), typeof(SetMessagesPage), typeof(SetSequencePage) }, opened);

                // record 1 (grid row 2, chosen): a target typed on the limits tab (12.5, chosen) is the basic data tab's
                page.SelectFirstTab();
                page.NextTab();
                Type(Grid(page.CurrentPage), 2, RecordTableHelper.TargetColumn, 12.5.ToString(CultureInfo.CurrentCulture));
                page.SelectFirstTab();
                Assert.Equal(12.5, ((DataCell)Grid(page.CurrentPage).GetCell(2, RecordTableHelper.TargetColumn)).Value);
                Assert.Equal(12.5, record.TargetX.Value);
            }
        }
    }
}
