using System.Windows.Forms;
using Xunit;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;

namespace TornetorCmmpAs.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void TypingIntoABoundNumberBoxKeepsTheEntryUntilItIsValidated()
        {
            var speed = new SimpleVar("double", "Speed");
            using (var box = new UserNumericUpDown { Minimum = -100, Maximum = 100, DecimalPlaces = 1 })
            {
                box.ValueVarLink = speed;
                TextBox edit = OpenPlugIn.Find<TextBox>(box);
                edit.Text = "-";
                Assert.Equal("-", edit.Text);
                edit.Text = "-2.5";
                Assert.Equal("-2.5", edit.Text);
                Assert.Equal(-2.5m, box.Value);
                Assert.Equal(-2.5, speed.Value.DoubleValue, 3);
            }
        }
    }
}
