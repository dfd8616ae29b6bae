using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;

namespace EditorSdk.Tests
{
    public class EditorSdkFormsTests
    {
        static EditorServiceProvider Provider()
        {
            EditorServiceProvider sp = new EditorServiceProvider();
            SimpleVar speed = new SimpleVar(typeof(int), "Speed");
            speed.Value = (Variant)7;
            sp.GlobalVariables.Add(speed);
            ComplexVar axis = new ComplexVar("Axis");
            axis.Add(new SimpleVar(typeof(double), "Pos"));
            sp.GlobalVariables.Add(axis);
            return sp;
        }

        [Fact]
        public void ControlsFollowTheirVariables()
        {
            EditorServiceProvider sp = Provider();
            using (Form form = new Form())
            {
                Zallevia.EditorSDK.Forms.Label label = new Zallevia.EditorSDK.Forms.Label();
                label.TextVar = "Speed";
                Zallevia.EditorSDK.Forms.TextBox box = new Zallevia.EditorSDK.Forms.TextBox();
                box.ValueVar = "Speed";
                form.Controls.Add(label);
                form.Controls.Add(box);
                label.ServiceProvider = sp;
                box.ServiceProvider = sp;
                form.Show();
                Application.DoEvents();
                Assert.Equal("7", label.Text);
                Assert.Equal("7", box.Text);

                sp.GlobalVariables["Speed"].Value = (Variant)12;
                Application.DoEvents();
                Assert.Equal("12", label.Text);
                Assert.Equal("12", box.Text);

                SimpleVar on = new SimpleVar(typeof(bool), "On");
                sp.GlobalVariables.Add(on);
                Zallevia.EditorSDK.Forms.CheckBox check = new Zallevia.EditorSDK.Forms.CheckBox();
                check.CheckedVar = "On";
                form.Controls.Add(check);
                check.ServiceProvider = sp;
                on.Value = (Variant)true;
                Assert.True(check.Checked);
                check.Checked = false;
                Assert.False(on.Value.BoolValue);

                Zallevia.EditorSDK.Forms.LEDPictureBox led = new Zallevia.EditorSDK.Forms.LEDPictureBox();
                form.Controls.Add(led);
                led.LedStatus = Zallevia.EditorSDK.Forms.LedColorType.Green;
                Assert.NotNull(led.Image);
            }
        }

        [Fact]
        public void PictureBoxesSkipAnUnknownIndexVariable()
        {
            EditorServiceProvider sp = Provider();
            Zallevia.EditorSDK.Forms.IndexedPictureBox indexed = new Zallevia.EditorSDK.Forms.IndexedPictureBox();
            Zallevia.EditorSDK.Forms.IndexedPictureBoxEx indexedEx = new Zallevia.EditorSDK.Forms.IndexedPictureBoxEx();
            Zallevia.EditorSDK.Forms.LEDPictureBox led = new Zallevia.EditorSDK.Forms.LEDPictureBox();
            indexed.ServiceProvider = sp;
            indexedEx.ServiceProvider = sp;
            led.ServiceProvider = sp;
            indexed.PictureIndexVar = indexedEx.PictureIndexVar = led.PictureIndexVar = "Missing";
            indexed.PictureIndexVar = indexedEx.PictureIndexVar = led.PictureIndexVar = "Speed";
            Assert.Equal(7, indexed.PictureIndex);
            Assert.Equal("7", indexedEx.PictureIndex);
            Assert.Equal(7, led.PictureIndex);
        }

        [Fact]
        public void ImmediateTextBoxKeepsTheFullValueItOnlyShows()
        {
            EditorServiceProvider sp = Provider();
            sp.GlobalVariables["Axis.Pos"].Value = (Variant)1.234;
            using (Form form = new Form())
            {
                Zallevia.EditorSDK.Forms.TextBox box = new Zallevia.EditorSDK.Forms.TextBox();
                box.ImmediateVarUpdate = true;
                box.DisplayFormat = new VariantFormat(1, System.Globalization.CultureInfo.InvariantCulture);
                box.ValueVar = "Axis.Pos";
                Button other = new Button();
                form.Controls.Add(other);
                form.Controls.Add(box);
                box.ServiceProvider = sp;
                form.Show();
                other.Focus();
                Application.DoEvents();
                Assert.Equal("1.2", box.Text);
                Assert.Equal(1.234, sp.GlobalVariables["Axis.Pos"].Value.DoubleValue, 6);
            }
        }

        [Fact]
        public void ToolTipFollowsTranslatedTextAndStaysClearedWhenEmptied()
        {
            string xml = "<TranslationTable xmlns='http://Zallevia.Common.Translation'><Language ID='EN'/><Language ID='DE'/>" +
                "<Item ID='Hint'><Translation Language='EN' Content='Press here'/><Translation Language='DE' Content='Hier drücken'/></Item></TranslationTable>";
            Zallevia.EditorSDK.Translation.TranslationTable table = new Zallevia.EditorSDK.Translation.TranslationTable(
                new MemoryStream(Encoding.UTF8.GetBytes(xml)), Zallevia.Common.Xml.Uri.Empty);
            EditorServiceProvider sp = new EditorServiceProvider((VariableCollection)null, table, null);
            table.ServiceProvider = sp;
            using (Form form = new Form())
            {
                Button button = new Button();
                form.Controls.Add(button);
                Zallevia.EditorSDK.Forms.ToolTip tip = new Zallevia.EditorSDK.Forms.ToolTip(button);
                tip.Translate = true;
                tip.ServiceProvider = sp;
                tip.Text = "Hint";
                Assert.Equal("Press here", tip.InnerToolTip.GetToolTip(button));
                tip.Text = null;
                Assert.True(string.IsNullOrEmpty(tip.InnerToolTip.GetToolTip(button)));
                table.CurrentLanguage = 1;
                Assert.True(string.IsNullOrEmpty(tip.InnerToolTip.GetToolTip(button)));
                tip.Dispose();
            }
        }

        [Fact]
        public void DebugTreeListsVariables()
        {
            EditorServiceProvider sp = Provider();
            using (Form form = new Form())
            {
                Zallevia.EditorSDK.Forms.VarDebugTree tree = new Zallevia.EditorSDK.Forms.VarDebugTree();
                form.Controls.Add(tree);
                tree.ServiceProvider = sp;
                form.Show();
                Application.DoEvents();
                Assert.Equal(2, tree.Nodes.Count);
                Assert.Single(tree.Nodes[1].Nodes);
                sp.GlobalVariables.Add(new SimpleVar(typeof(string), "Name"));
                Assert.Equal(3, tree.Nodes.Count);

                // bound to one variable, which keeps its global variables
                tree.VarName = "Axis";
                Assert.Single(tree.Nodes);
                Assert.Same(sp.GlobalVariables, sp.GlobalVariables["Axis"].GlobalVariables);
            }
        }

        [Fact]
        public void WatchListShowsValueAndOldValue()
        {
            EditorServiceProvider sp = Provider();
            using (Form form = new Form())
            {
                Zallevia.EditorSDK.Forms.WatchList watch = new Zallevia.EditorSDK.Forms.WatchList();
                form.Controls.Add(watch);
                form.Show();
                watch.Add(sp.GlobalVariables["Speed"]);
                watch.Add(sp.GlobalVariables["Axis"]);
                ListView list = FindWatchListView(watch);
                Assert.Equal(2, list.Items.Count);
                ListViewItem speed = null;
                foreach (ListViewItem item in list.Items)
                    if (item.Text == "Speed") speed = item;
                Assert.NotNull(speed);
                sp.GlobalVariables["Speed"].Value = (Variant)9;
                Assert.Contains("9", speed.SubItems[1].Text);
                Assert.Contains("7", speed.SubItems[2].Text);
            }
        }

        static ListView FindWatchListView(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                ListView l = c.GetType().Name == "WatchListView" ? (ListView)c : FindWatchListView(c);
                if (l != null) return l;
            }
            return null;
        }

        [Fact]
        public void TranslatedTextsFillInVariables()
        {
            string xml = "<TranslationTable xmlns='http://Zallevia.Common.Translation'><Language ID='EN'/><Language ID='DE'/>" +
                "<Item ID='SpeedMsg'><Translation Language='EN' Content='Speed is {0}'/><Translation Language='DE' Content='Tempo ist {0}'/>" +
                "<Parameter Index='0' Ref='{Speed}'/></Item></TranslationTable>";
            Zallevia.EditorSDK.Translation.TranslationTable table = new Zallevia.EditorSDK.Translation.TranslationTable(
                new MemoryStream(Encoding.UTF8.GetBytes(xml)), Zallevia.Common.Xml.Uri.Empty);
            EditorServiceProvider sp = new EditorServiceProvider((VariableCollection)null, table, null);
            SimpleVar speed = new SimpleVar(typeof(int), "Speed");
            speed.Value = (Variant)3;
            sp.GlobalVariables.Add(speed);
            table.ServiceProvider = sp;
            Assert.Equal("Speed is 3", table.Translate("SpeedMsg"));
            speed.Value = (Variant)4;
            table.CurrentLanguage = 1;
            Assert.Equal("Tempo ist 4", table.Translate("SpeedMsg"));
        }

        [Fact]
        public void HelpStructureListsControlsWithBookmarks()
        {
            using (Form form = new Form())
            {
                form.Name = "SpeedPage";
                Panel panel = new Panel();
                panel.Name = "panel1";
                Zallevia.EditorSDK.Forms.Button button = new Zallevia.EditorSDK.Forms.Button();
                button.Name = "apply";
                button.HelpInfo.Bookmark = "ApplySpeed";
                panel.Controls.Add(button);
                form.Controls.Add(panel);

                Zallevia.EditorSDK.HelpSupport.XMLHelpGenerator generator = new Zallevia.EditorSDK.HelpSupport.XMLHelpGenerator("Drives");
                generator.GenerateXmlStruct(form);
                string file = Path.Combine(Path.GetTempPath(), "EditorSdkTests-help.xml");
                generator.WriteXmlHelpStructToFile(file);
                string xml = File.ReadAllText(file);
                Assert.Contains("SpeedPage", xml);
                Assert.Contains("panel1.apply", xml);
                Assert.Contains("ApplySpeed", xml);

                // the help found for the controls is removed again when the help is disposed
                Zallevia.EditorSDK.HelpSupport.EditorHelp help = new Zallevia.EditorSDK.HelpSupport.EditorHelp(
                    file, Path.GetTempPath(), "EN", Zallevia.EditorSDK.HelpSupport.EditorHelp.eTypeOfHelp.HTMLHelp, null);
                help.AddHelpSupport(panel);
                help.AddHelpSupport(button);
                help.Dispose();
            }
        }

        [Fact]
        public void TabControlAdvancesOnContinueCommand()
        {
            EditorServiceProvider sp = Provider();
            using (Form form = new Form())
            {
                Zallevia.EditorSDK.Forms.TabControl tabs = new Zallevia.EditorSDK.Forms.TabControl();
                form.Controls.Add(tabs);
                tabs.ServiceProvider = sp;
                tabs.ContinueCommand = "Next";
                for (int i = 0; i < 3; i++)
                    tabs.TabPages.Add(new Crownwood.DotNetMagic.Controls.TabPage("Page" + i));
                form.Show();
                Application.DoEvents();
                Assert.Equal(3, tabs.TabCount);
                tabs.SelectedIndex = 1;
                sp.SendCommand("Next", new CommandEventArgs(null));
                Assert.Equal("Page2", tabs.SelectedTab.Text);
                sp.SendCommand("Next", new CommandEventArgs(null));
                Assert.Equal(0, tabs.SelectedIndex);
                tabs.TabPages.Remove(tabs.TabPages[0]);
                Assert.Equal(2, tabs.TabCount);
            }
        }

        [Fact]
        public void UnitTypesSwitchUnits()
        {
            string xml = "<UnitTypeTable xmlns='http://Zallevia.TORNETOR.PlugInBase.Unit'>" +
                "<UnitType Name='Length'><UnitItem Text='mm' FactorExpression='1' DisplayFormat='CD2'/><UnitItem Text='inch' FactorExpression='1/25.4' DisplayFormat='CD4'/></UnitType>" +
                "<UnitTypeRef Type='Length' Name='Position'/></UnitTypeTable>";
            UnitTypeTable table = new UnitTypeTable(new MemoryStream(Encoding.UTF8.GetBytes(xml)), Zallevia.Common.Xml.Uri.Empty);
            EditorServiceProvider sp = new EditorServiceProvider((VariableCollection)null, null, table);
            UnitType length = table["Length"];
            int changes = 0;
            length.UnitChanged += delegate { changes++; };
            Assert.Equal("mm", length.UnitItem.Text);
            table.CurrentUnit = 1;
            Assert.Equal("inch", length.UnitItem.Text);
            Assert.Equal(1 / 25.4, length.UnitItem.Factor, 6);
            Assert.Equal("inch", table["Position"].UnitItem.Text);
            Assert.Equal(1, changes);
        }
    }
}
