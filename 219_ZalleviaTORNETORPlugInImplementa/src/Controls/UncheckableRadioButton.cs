/*
 * Extends the framework's radio button so that clicking it again while it is checked clears it,
 * and writes UncheckValue, which defaults to 0, into the bound group variable.
 */
using System.ComponentModel;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
    public class UncheckableRadioButton : RadioButton
    {
        int uncheckValue = 0;
        public UncheckableRadioButton(IContainer container) : base(container)
        {
        }

        public UncheckableRadioButton()
        {
        }

        public int UncheckValue
        {
            get { return uncheckValue; }
            set { uncheckValue = value; }
        }

        protected override void OnClick(System.EventArgs e)
        {
            // The state is captured before base.OnClick runs, because the base click handling can
            // change Checked.
            bool oldChecked = this.Checked;
            base.OnClick(e);
            if(oldChecked)
            {
                this.Checked = false;
                // After unchecking, the group variable gets UncheckValue instead of this button's
                // value.
                ServiceProvider.GlobalVariables[this.GroupVar].Value = UncheckValue;
            }
        }
    }
}
