using System;
using System.Windows.Forms;
using Xunit;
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
    }
}
