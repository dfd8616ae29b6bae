// Stand-in for Crownwood.DotNetMagic: the members the CMMX base plug-in's dialogs (085, measuring unit definition)
// set on their tab pages.
using System.Drawing;

namespace Crownwood.DotNetMagic.Controls
{
    public partial class TabPage
    {
        private bool selected;

        /// <summary>Tab colour while another page is selected.</summary>
        public Color InactiveBackColor { get; set; }

        /// <summary>Title background while another page is selected.</summary>
        public Color InactiveTextBackColor { get; set; }

        /// <summary>Tab colour while this page is selected.</summary>
        public Color SelectBackColor { get; set; }

        /// <summary>Title background while this page is selected.</summary>
        public Color SelectTextBackColor { get; set; }

        /// <summary>Text shown when the pointer rests on the tab.</summary>
        public string ToolTip
        {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }

        /// <summary>Whether the page is the selected page of its tab control; setting it true selects it (at once or when
        /// the page is added to a tab control).</summary>
        public bool Selected
        {
            get
            {
                var owner = Parent as System.Windows.Forms.TabControl;
                return owner != null ? owner.SelectedTab == this : selected;
            }
            set
            {
                selected = value;
                var owner = Parent as System.Windows.Forms.TabControl;
                if (value && owner != null && owner.SelectedTab != this)
                {
                    Select(owner);
                }
            }
        }

        private void Select(System.Windows.Forms.TabControl owner)
        {
            var magic = owner as TabControl;
            if (magic != null) magic.SelectedTab = this;
            else owner.SelectedTab = this;
        }

        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            var owner = Parent as System.Windows.Forms.TabControl;
            if (selected && owner != null && owner.SelectedTab != this)
            {
                Select(owner);
            }
        }
    }
}
