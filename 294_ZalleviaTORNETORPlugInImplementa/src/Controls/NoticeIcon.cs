#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    ///   UserControl showing always the same icon.
    /// </summary>
    public class NoticeIcon : UserControl
    {
        /// <summary>
        ///   Required designer variable.
        /// </summary>
        private Container components;

        private Notice m_notice = Notice.Error;

        public NoticeIcon()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // NoticeIcon
            // 
            Name = "NoticeIcon";
            Size = new Size(32, 32);
        }

        #endregion

        /// <summary>
        ///   Get/Set the notice type.
        /// </summary>
        public Notice Notice
        {
            set { m_notice = value; Invalidate(); }
            get { return m_notice; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            var rect = new Rectangle(0, 0, 32, 32);
            Graphics g = e.Graphics;

            Icon icon;

            switch (m_notice)
            {
                case Notice.Information:
                    icon = SystemIcons.Information;
                    break;
                case Notice.Warning:
                    icon = SystemIcons.Warning;
                    break;
                case Notice.Error:
                    icon = SystemIcons.Error;
                    break;
                default:
                    icon = SystemIcons.Information;
                    break;
            }

            g.DrawIconUnstretched(icon, rect);
        }
    }
} // namespace
