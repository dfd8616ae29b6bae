using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.Scan.Diagnose;
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.ModelView;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;

namespace Scan.Tests
{
    /// <summary>
    /// The diagnosis dialog (128 DiagnosisDialog, opened by name as DiagnoseManager does) lists the device's messages and
    /// the clear button empties the list.
    /// </summary>
    public class DiagnosisDialogTests
    {
        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in All(child)) yield return d;
            }
        }

        [Fact]
        public void Dialog_lists_the_messages_and_clear_empties_them()
        {
            var details = new List<DiagnosisDetailResponse>
            {
                new DiagnosisDetailResponse { MessageId = 1, Classification = DiagnosisClassification.Error, Active = true, UpTime = 3725, ErrorNumber = 17, DiagnoseMessage = "overload" },
                new DiagnosisDetailResponse { MessageId = 2, Classification = DiagnosisClassification.Warning, Active = true, UpTime = 20, DiagnoseMessage = "low voltage" },
            };
            var manager = new DiagnoseManager(null, new NetInformationVar(), details);
            var factory = new GenericViewFactory(typeof(DiagnoseManager).Assembly);
            using (var view = (IDiagnoseGui)factory.Create("DiagnosisDialog", manager))
            {
                view.ServiceProvider = new EditorServiceProvider();
                var form = (Form)view;
                form.Show();
                Application.DoEvents();

                var list = All(form).OfType<ListView>().Single();
                Assert.Equal(2, list.Items.Count);
                var error = list.Items.Cast<ListViewItem>().Single(i => i.SubItems[5].Text == "overload");
                Assert.Equal("1h:02m:05s", error.SubItems[1].Text);
                Assert.Equal("17", error.SubItems[3].Text);

                All(form).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripButton>())
                    .Single(b => b.Name == "clearToolStripButton").PerformClick();
                Assert.Empty(list.Items);
                Assert.Empty(manager.MessageList);
                form.Close();
            }
        }
    }
}
