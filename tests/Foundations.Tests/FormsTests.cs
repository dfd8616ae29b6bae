using System;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;
using System.Drawing;
using System.IO;
using Zallevia.Common.HelpSupport.Help;
using Zallevia.Common.ToolSupport.ErrorHandling;

namespace Foundations.Tests
{
    public class AbnormalExitDialogTests
    {
        private static Button Find(Form form, string name) => (Button)form.Controls.Find(name, true)[0];

        [Fact]
        public void ShowsErrorDetailsOnDemandAndClosesOnDontSend()
        {
            using (var dialog = new CAbnormalExit(new InvalidOperationException("device lost"), false))
            {
                dialog.Show();
                Assert.False(dialog.TryToSave);                 // started from a library: no save option
                int collapsed = dialog.Height;
                Find(dialog, "btnDebug").PerformClick();
                Assert.True(dialog.Height > collapsed);
                Assert.Equal("Debug <<", Find(dialog, "btnDebug").Text);
                Find(dialog, "btnDontSend").PerformClick();
                Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
                Assert.False(dialog.InProgress);
            }
        }

        [Fact]
        public void TheDialogWithTheKillOptionIsTitledAfterItsCaller()
        {
            string caller = FileVersionInfo.GetVersionInfo(typeof(AbnormalExitDialogTests).Assembly.Location).InternalName;
            using (var dialog = new CAbnormalExit(new InvalidOperationException("device lost"), false, false))
            {
                Assert.Equal(caller, dialog.Text);
            }
        }
    }

    public class HelpSupportTests
    {
        private static Form HelpForm()
        {
            var form = new Form { Name = "MainForm" };
            var panel = new Panel { Name = "panel1" };
            panel.Controls.Add(new Button { Name = "btnOk" });
            form.Controls.Add(panel);
            form.Controls.Add(new TextBox { Name = "txtName" });
            return form;
        }

        [Fact]
        public void GeneratesHelpSkeletonAndAttachesHelpFromIt()
        {
            using (var tmp = new TempDir())
            using (Form form = HelpForm())
            {
                string file = Path.Combine(tmp.Path, "help.xml");
                var generator = new CXMLHelpGenerator();
                generator.GenerateXmlStruct(form);
                generator.WriteXmlHelpStructToFile(file);
                string xml = File.ReadAllText(file);
                Assert.Contains("ControlContainer=\"MainForm\"", xml);
                Assert.Contains("ControlName=\"panel1.btnOk\"", xml);
                Assert.Contains("Bookmark=\"Button_btnOk\"", xml);
                Assert.Contains("TypeOfHelp=\"Static|Dynamic\"", xml);

                // the author names the main help file, then the skeleton is read back by CHelp
                File.WriteAllText(file, xml.Replace("[YOUR *.CHM HELP FILE NAME]", "manual"));
                string shown = null;
                using (var help = new CHelp(file, tmp.Path, "EN", CHelp.eTypeOfHelp.CHM, (CHelp.DelegateSetDynamicHelpPage)(page => shown = page)))
                {
                    help.AddHelpSupport((object)form);                // whole container, walked recursively
                    help.AddHelpSupport(form.Controls["txtName"]);     // one control, found below its parent
                    help.SetNationalLanguage("DE");
                    Assert.Null(help.GetLastError());
                }
                Assert.Throws<Exception>(() => new CHelp(file, tmp.Path, "EN", CHelp.eTypeOfHelp.CHM, null));
            }
            Assert.Equal(@"C:\help\manual.Static.de", CHelp.HelpFile(@"C:\help", "manual", "DE", stTypeOfHelp.Static));
            Assert.Throws<Exception>(() => CHelp.HelpFile("x", "manual", "DE", stTypeOfHelp.OnClick));
        }

        [Fact]
        public void ALanguageChangeRewritesTheShownDynamicPage()
        {
            using (var tmp = new TempDir())
            using (Form form = HelpForm())
            {
                string file = Path.Combine(tmp.Path, "help.xml");
                var generator = new CXMLHelpGenerator();
                generator.GenerateXmlStruct(form);
                generator.WriteXmlHelpStructToFile(file);
                File.WriteAllText(file, File.ReadAllText(file).Replace("[YOUR *.CHM HELP FILE NAME]", "manual")
                                                              .Replace("TypeOfHelp=\"Static|Dynamic\"", "TypeOfHelp=\"Dynamic\""));
                string shown = null;
                using (var help = new CHelp(file, tmp.Path, "EN", CHelp.eTypeOfHelp.CHM, (CHelp.DelegateSetDynamicHelpPage)(page => shown = page)))
                {
                    help.AddHelpSupport((object)form);
                    typeof(Control).GetMethod("OnGotFocus", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                   .Invoke(form.Controls["txtName"], new object[] { EventArgs.Empty });
                    Assert.Contains("manual.Dynamic.en.chm::/", shown);
                    help.SetNationalLanguage("DE");
                    Assert.Contains("manual.Dynamic.de.chm::/", shown);
                }
            }
        }
    }
}
