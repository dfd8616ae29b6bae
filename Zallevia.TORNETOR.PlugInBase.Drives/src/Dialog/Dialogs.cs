// The drive plug-ins' dialogs and wizards derive from these and lead the pages through them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.HelpSupport;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Dialog
{
    /// <summary>
    /// A dialog of a drive plug-in: a form that gets the plug-in's service provider, hands it to its controls and sets
    /// itself up in InitSP (and cleans up in CleanupSP) like the editor controls.
    /// </summary>
    public class BaseDialog : Form
    {
        private IEditorServiceProvider serviceProvider;
        private HelpInfo helpInfo;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEditorServiceProvider ServiceProvider
        {
            get { return serviceProvider; }
            set
            {
                if (value == serviceProvider) return;
                if (serviceProvider != null) CleanupSP();
                serviceProvider = value;
                Zallevia.EditorSDK.Forms.UserControl.SetServiceProvider(this, serviceProvider);
                if (serviceProvider != null) InitSP();
            }
        }

        private readonly Zallevia.EditorSDK.Forms.ToolTipProvider tooltipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider((System.ComponentModel.IContainer)null);

        /// <summary>Gives the dialog's controls their tool tips (translation keys of the plug-in's table).</summary>
        protected Zallevia.EditorSDK.Forms.ToolTipProvider TooltipProvider
        {
            get { return tooltipProvider; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HelpInfo HelpInfo
        {
            get { return helpInfo ?? (helpInfo = new HelpInfo(this)); }
        }

        protected virtual void InitSP()
        {
        }

        protected virtual void CleanupSP()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) ServiceProvider = null;
            base.Dispose(disposing);
        }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard
{
    using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;

    /// <summary>The buttons of a wizard (NONE and NEXT are the same as None and Next).</summary>
    [Flags]
    public enum WizardButtons
    {
        None = 0,
        NONE = None,
        Back = 1,
        Next = 2,
        NEXT = Next,
        Finish = 4,
        /// <summary>The next button, showing "Finish".</summary>
        NextFinish = 8,
        Cancel = 16,
        // the names the CMAX's wizard pages use
        BackButton = Back,
        NextButton = Next,
        // the CMMP-AS's name of the button that ends the wizard
        Close = Finish
    }

    /// <summary>The wizard moves from a page; the page may cancel it or name the next page (its type name).</summary>
    public class WizardPageEventArgs : CancelEventArgs
    {
        public WizardPageEventArgs(string newPage)
        {
            NewPage = newPage;
        }

        public string NewPage { get; set; }
    }

    public delegate void WizardPageEventHandler(object sender, WizardPageEventArgs e);

    public delegate void RetryHandler();

    public delegate void NoFirmwareHandler(bool isChecked);

    /// <summary>The title and icon above a wizard page.</summary>
    public class WizardBanner : Zallevia.EditorSDK.Forms.Panel
    {
        private readonly PictureBox picture = new PictureBox { Dock = DockStyle.Right, Width = 40, SizeMode = PictureBoxSizeMode.CenterImage };
        private readonly System.Windows.Forms.Label title = new System.Windows.Forms.Label { Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold) };
        private readonly System.Windows.Forms.Label subtitle = new System.Windows.Forms.Label { Dock = DockStyle.Bottom, Height = 18 };
        private Icon icon;
        private string titleKey;
        private string subtitleKey;
        private IEditorServiceProvider provider;

        public WizardBanner()
        {
            Dock = DockStyle.Top;
            Height = 44;
            BackColor = Color.White;
            Controls.Add(title);
            Controls.Add(subtitle);
            Controls.Add(picture);
        }

        public Icon Icon
        {
            get { return icon; }
            set { icon = value; picture.Image = value != null ? value.ToBitmap() : null; }
        }

        public string TitleTranslationKey
        {
            get { return titleKey; }
            set { titleKey = value; UpdateTitle(provider); }
        }

        /// <summary>The line below the title (a translation key).</summary>
        public string SubtitleTranslationKey
        {
            get { return subtitleKey; }
            set { subtitleKey = value; UpdateTitle(provider); }
        }

        /// <summary>Whether a long title wraps (else it is cut with an ellipsis).</summary>
        public bool TextWrap
        {
            get { return !title.AutoEllipsis; }
            set { title.AutoEllipsis = !value; }
        }

        internal void UpdateTitle(IEditorServiceProvider provider)
        {
            this.provider = provider;
            title.Text = provider != null && titleKey != null ? provider.TransTable.Translate(titleKey) : titleKey;
            subtitle.Text = provider != null && subtitleKey != null ? provider.TransTable.Translate(subtitleKey) : subtitleKey;
        }
    }

    /// <summary>
    /// A wizard: shows its pages one after the other. Next and Back go to the following or preceding page unless the
    /// page's WizardNext/WizardBack handler names another page (by its type name) or cancels.
    /// </summary>
    public class WizardSheet : Zallevia.TORNETOR.PlugInBase.Drives.Dialog.BaseDialog
    {
        private readonly List<WizardPage> pages = new List<WizardPage>();
        private readonly System.Windows.Forms.Panel pagePanel = new System.Windows.Forms.Panel { Dock = DockStyle.Fill };
        private readonly System.Windows.Forms.Button buttonBack = new System.Windows.Forms.Button { Text = "< Back", Width = 80 };
        private readonly System.Windows.Forms.Button buttonNext = new System.Windows.Forms.Button { Text = "Next >", Width = 80 };
        private readonly System.Windows.Forms.Button buttonFinish = new System.Windows.Forms.Button { Text = "Finish", Width = 80 };
        private readonly System.Windows.Forms.Button buttonCancel = new System.Windows.Forms.Button { Text = "Cancel", Width = 80 };
        private WizardPage activePage;

        public WizardSheet()
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            bar.Controls.AddRange(new Control[] { buttonCancel, buttonFinish, buttonNext, buttonBack });
            Controls.Add(pagePanel);
            Controls.Add(bar);
            buttonBack.Click += (sender, e) => PressButton(WizardButtons.Back);
            buttonNext.Click += (sender, e) => PressButton(buttonNext.Text == buttonFinish.Text ? WizardButtons.NextFinish : WizardButtons.Next);
            buttonFinish.Click += (sender, e) => PressButton(WizardButtons.Finish);
            buttonCancel.Click += (sender, e) => PressButton(WizardButtons.Cancel);
        }

        public IList<WizardPage> Pages
        {
            get { return pages; }
        }

        /// <summary>The pages share the sheet's service provider (also those not shown yet).</summary>
        protected override void InitSP()
        {
            base.InitSP();
            foreach (WizardPage page in pages)
            {
                page.Sheet = this;
                page.ServiceProvider = ServiceProvider;
            }
        }

        protected override void CleanupSP()
        {
            foreach (WizardPage page in pages) page.ServiceProvider = null;
            base.CleanupSP();
        }

        public WizardPage ActivePage
        {
            get { return activePage; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (pages.Count > 0) ActivatePage(0);
        }

        /// <summary>Shows the page (by index) after asking it through SetActive.</summary>
        public void ActivatePage(int index)
        {
            WizardPage page = pages[index];
            page.Sheet = this;
            pagePanel.Controls.Clear();
            page.Dock = DockStyle.Fill;
            pagePanel.Controls.Add(page);
            // after the page is placed (placing it hands it its parent's provider)
            if (page.ServiceProvider != ServiceProvider) page.ServiceProvider = ServiceProvider;
            activePage = page;
            page.Banner.UpdateTitle(ServiceProvider);
            page.OnSetActive(new CancelEventArgs());
        }

        /// <summary>Shows the page of the index (as ActivatePage).</summary>
        public void SetActivePage(int index)
        {
            ActivatePage(index);
        }

        public void ActivatePage(string pageTypeName)
        {
            int index = pages.FindIndex(p => p.GetType().Name == pageTypeName);
            if (index >= 0) ActivatePage(index);
        }

        internal void SetWizardButtons(WizardButtons buttons)
        {
            buttonBack.Enabled = (buttons & WizardButtons.Back) != 0;
            buttonNext.Enabled = (buttons & (WizardButtons.Next | WizardButtons.NextFinish)) != 0;
            buttonNext.Text = (buttons & WizardButtons.NextFinish) != 0 ? buttonFinish.Text : "Next >";
            buttonFinish.Enabled = (buttons & WizardButtons.Finish) != 0;
            if ((buttons & WizardButtons.Cancel) != 0) buttonCancel.Enabled = true;
        }

        internal void EnableCancelButton(bool enable)
        {
            buttonCancel.Enabled = enable;
        }

        /// <summary>Does what the button does: moves to the next or preceding page or finishes the wizard.</summary>
        public void PressButton(WizardButtons button)
        {
            if (activePage == null) return;
            int index = pages.IndexOf(activePage);
            if (button == WizardButtons.Cancel)
            {
                var cancel = new CancelEventArgs();
                activePage.OnQueryCancel(cancel);
                if (cancel.Cancel) return;
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            if (button == WizardButtons.Finish || button == WizardButtons.NextFinish)
            {
                Finish();
                return;
            }
            bool back = button == WizardButtons.Back;
            var e = new WizardPageEventArgs(null);
            if (back) activePage.OnWizardBack(e); else activePage.OnWizardNext(e);
            if (e.Cancel) return;
            if (e.NewPage != null)
            {
                ActivatePage(e.NewPage);
            }
            else if (back ? index > 0 : index < pages.Count - 1)
            {
                ActivatePage(back ? index - 1 : index + 1);
            }
            else if (!back)
            {
                Finish();
            }
        }

        /// <summary>Asks the page through WizardFinish, then closes with OK unless the page cancelled or closed the wizard.</summary>
        private void Finish()
        {
            var finish = new CancelEventArgs();
            activePage.OnWizardFinish(finish);
            if (finish.Cancel || IsDisposed || DialogResult != DialogResult.None) return;
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>A page of a wizard: its banner, the buttons it enables and the events of moving from and to it.</summary>
    public class WizardPage : BaseUserControl
    {
        private readonly WizardBanner banner = new WizardBanner();

        public WizardPage()
        {
            Controls.Add(banner);
        }

        internal WizardSheet Sheet { get; set; }

        public WizardBanner Banner
        {
            get { return banner; }
        }

        public event CancelEventHandler SetActive;
        public event WizardPageEventHandler WizardNext;
        public event WizardPageEventHandler WizardBack;
        public event CancelEventHandler QueryCancel;
        public event CancelEventHandler WizardFinish;

        internal void OnWizardFinish(CancelEventArgs e)
        {
            CancelEventHandler handler = WizardFinish;
            if (handler != null) handler(this, e);
        }

        /// <summary>The wizard the page is shown in.</summary>
        protected WizardSheet GetWizard()
        {
            return Sheet;
        }

        internal void OnQueryCancel(CancelEventArgs e)
        {
            CancelEventHandler handler = QueryCancel;
            if (handler != null) handler(this, e);
        }

        internal void OnSetActive(CancelEventArgs e)
        {
            CancelEventHandler handler = SetActive;
            if (handler != null) handler(this, e);
        }

        internal void OnWizardNext(WizardPageEventArgs e)
        {
            WizardPageEventHandler handler = WizardNext;
            if (handler != null) handler(this, e);
        }

        internal void OnWizardBack(WizardPageEventArgs e)
        {
            WizardPageEventHandler handler = WizardBack;
            if (handler != null) handler(this, e);
        }

        protected void SetWizardButtons(WizardButtons buttons)
        {
            if (Sheet != null) Sheet.SetWizardButtons(buttons);
        }

        protected void EnableCancelButton(bool enable)
        {
            if (Sheet != null) Sheet.EnableCancelButton(enable);
        }

        protected void PressButton(WizardButtons button)
        {
            if (Sheet != null) Sheet.PressButton(button);
        }
    }

    /// <summary>A page between the first and the last of a wizard (with its banner).</summary>
    public class InternalWizardPage : WizardPage
    {
    }

    /// <summary>The first or the last page of a wizard: a picture at its side instead of the banner.</summary>
    public class ExternalWizardPage : WizardPage
    {
        private readonly Zallevia.EditorSDK.Forms.Panel sidebar = new Zallevia.EditorSDK.Forms.Panel { Dock = DockStyle.Left, Width = 165, BackgroundImageLayout = ImageLayout.Stretch };

        public ExternalWizardPage()
        {
            Banner.Visible = false;
            Controls.Add(sidebar);
        }

        public Zallevia.EditorSDK.Forms.Panel Sidebar
        {
            get { return sidebar; }
        }
    }

    /// <summary>A page of the firmware download wizard.</summary>
    public class FirmwareDownloadWizardPage : WizardPage
    {
    }

    /// <summary>The message of a firmware download wizard page: its text, a retry button and a "no firmware" check box.</summary>
    public class FirmwareDownloadWizardMessageControl : BaseUserControl
    {
        private readonly System.Windows.Forms.Label message = new System.Windows.Forms.Label { Dock = DockStyle.Fill };
        private readonly System.Windows.Forms.Button retry = new System.Windows.Forms.Button { Text = "Retry", Dock = DockStyle.Bottom };
        private readonly System.Windows.Forms.CheckBox noFirmware = new System.Windows.Forms.CheckBox { Dock = DockStyle.Bottom };
        private string messageKey;

        public FirmwareDownloadWizardMessageControl()
        {
            Controls.Add(message);
            Controls.Add(noFirmware);
            Controls.Add(retry);
            retry.Click += (sender, e) => { RetryHandler handler = Retry; if (handler != null) handler(); };
            noFirmware.CheckedChanged += (sender, e) => { NoFirmwareHandler handler = NoFirmware; if (handler != null) handler(noFirmware.Checked); };
        }

        public event RetryHandler Retry;

        /// <summary>The user checked or cleared "the device has no firmware".</summary>
        public event NoFirmwareHandler NoFirmware;

        public string MessageText
        {
            get { return message.Text; }
            set { messageKey = null; message.Text = value; }
        }

        public string HelpFile
        {
            get { return HelpInfo.HelpFile; }
            set { HelpInfo.HelpFile = value; }
        }

        public Color MessageTextColor
        {
            get { return message.ForeColor; }
            set { message.ForeColor = value; }
        }

        public string MessageTranslationKey
        {
            get { return messageKey; }
            set { messageKey = value; message.Text = ServiceProvider != null && value != null ? ServiceProvider.TransTable.Translate(value) : value; }
        }

        public bool ButtonRetryVisible
        {
            get { return retry.Visible; }
            set { retry.Visible = value; }
        }

        public bool CheckBoxNoFirmwareVisible
        {
            get { return noFirmware.Visible; }
            set { noFirmware.Visible = value; }
        }

        public bool CheckBoxNoFirmwareChecked
        {
            get { return noFirmware.Checked; }
            set { noFirmware.Checked = value; }
        }

        protected override void InitSP()
        {
            base.InitSP();
            MessageTranslationKey = messageKey;
        }
    }
}
