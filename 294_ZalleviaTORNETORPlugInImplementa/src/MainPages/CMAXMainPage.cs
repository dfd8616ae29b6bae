/*
 * Provides a base editor page for drive parameters, with a header strip showing an info label and
 * a connection status label, and a context menu offering upload, download and reset of the page.
 * InitSP subscribes to comport, online, IP and language changes, and each of these handlers
 * rebuilds the status label; CleanupSP removes the same four handlers before base cleanup. Upload
 * and download send named commands through ServiceProvider with this page as the argument, wrapped
 * in virtual before and after hooks that subclasses may override. Tooltip helpers find the PNU
 * item whose exported variable matches a control's linked variable and format its number, index
 * and value. LoadImages fills an indexed picture box from an enum variable's texts, taking each
 * image from a Pictures folder beside the assembly or else from an embedded resource.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.Common.Logging;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
    public class CMAXMainPage : DrivesMainPage
    {
        /// <summary>
        /// Static logger shared by all pages of this class, keyed by the declaring type's full
        /// name, which is found through reflection when the type initializes.
        /// </summary>
        protected static readonly ILogger logger = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);

        /// <summary>
        /// Stays null until assigned; while it is null, PnuMouseEnter and ToolTipText produce no
        /// tooltip.
        /// </summary>
        protected PNUItemCollection pnuItems = null;

        private IContainer components;
        protected ContextMenu mainContextMenu;
        private MenuItem miUpload;
        private MenuItem menuItem1;
        private MenuItem miDownload;
        private Zallevia.EditorSDK.Forms.Panel panelHeader;
        private Zallevia.EditorSDK.Forms.Label labelInfo;

        /// <summary>
        /// {0} is the PNU number, {1} the index and {2} the value, so PNU 300, index 1 and value 25
        /// give "PNU 300:1 = 25".
        /// </summary>
        private const string PnuFormat = "PNU {0}:{1} = {2}";

        public CMAXMainPage()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The four subscriptions here must match the four removals in CleanupSP. The closing
        /// UpdateOnlineStatusLabel call fills the label at once, so it does not keep its designer
        /// placeholder text until the first change event arrives.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            Params.Drives.Plugin.Configuration.ActiveComport.ValueChanged += new EventHandler(ActiveComport_ValueChanged);
            Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(Online_ValueChanged);
            Params.Interface.IP.ValueChanged += new EventHandler(IP_ValueChanged);
            ServiceProvider.TransTable.LanguageChanged += new EventHandler(TransTable_LanguageChanged);
            UpdateOnlineStatusLabel();
        }

        protected override void CleanupSP()
        {
            // Removing a new delegate instance works because delegates compare equal on target and
            // method. If a removal is left out, the variable keeps this page alive and its handler
            // keeps firing after cleanup.
            Params.Drives.Plugin.Configuration.ActiveComport.ValueChanged -= new EventHandler(ActiveComport_ValueChanged);
            Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(Online_ValueChanged);
            Params.Interface.IP.ValueChanged -= new EventHandler(IP_ValueChanged);
            ServiceProvider.TransTable.LanguageChanged -= new EventHandler(TransTable_LanguageChanged);
            base.CleanupSP();
        }

        /// <summary>
        /// The ServiceProvider check matters because Params dereferences ServiceProvider. When
        /// TORNETORControl is set, changed values are sent through DownloadChangedSinglePageCommand
        /// before base deselection runs.
        /// </summary>
        public override void OnDeselection()
        {
            if (ServiceProvider != null)
            {
                if (Params.Drives.Device.Status.TORNETORControl.Value)
                {
                    var eventArgs = new CommandEventArgs(this);
                    ServiceProvider.SendCommand("DownloadChangedSinglePageCommand", eventArgs);
                }
            }

            base.OnDeselection();
        }

        /// <summary>
        /// Without a ServiceProvider the selection is ignored and base.OnSelection is never called.
        /// </summary>
        public override void OnSelection()
        {
            if (ServiceProvider != null)
            {
                base.OnSelection();
            }
        }


        /// <summary>
        /// Use for different current settings for each mass.
        /// </summary>
        public virtual CMAXVarsT.MassInfoEnum MassInfo
        {
            // Returns Green unless a subclass overrides it.
            get { return CMAXVarsT.MassInfoEnum.Green; }
        }

        /// <summary>
        /// Collection of all pnu items
        /// </summary>
        public virtual PNUItemCollection PNUItems
        {
            get { return pnuItems; }
        }
						
        public string InfoLabelTranslationKey
		{
			get { return labelInfo.TranslationKey; }
			set { labelInfo.TranslationKey = value; }
		}

        /// <summary>
        /// Hides or shows the whole header panel, so labelOnlineStatus goes with labelInfo.
        /// </summary>
        public bool InfoLabelVisible
        {
            get { return panelHeader.Visible; }
            set { panelHeader.Visible = value; }
        }

        /// <summary>
        /// Der <i>Kontextmenu</i> dieses Controls.
        /// </summary>
        protected ContextMenu MainContextMenu
        {
            get { return this.mainContextMenu; }
        }

        /// <summary>
        /// Schalter für Up/Download im Kontextmenu einblenden.
        /// </summary>
        protected bool DownloadUploadVisible
        {
            // contextMenu_Popup reads this flag each time the menu opens, so a change takes effect
            // at the next popup.
            get { return this.downloadUploadVisible; }
            set { this.downloadUploadVisible = value; }
        }

        /// <summary>
        /// Schalter für Reset im Kontextmenu einblenden.
        /// </summary>
        protected bool ResetVisible
        {
            get { return this.resetVisible; }
            set { this.resetVisible = value; }
        }

        /// <summary>
        /// Copied to menuItemReset.Enabled on every popup; it has no effect while ResetVisible is
        /// false.
        /// </summary>
        protected bool ResetEnabled
        {
            get { return this.resetEnabled; }
            set { this.resetEnabled = value; }
        }


        /// <summary>
        /// Reset im Kontextmenu einblenden.
        /// </summary>
        private bool resetVisible = true;

        /// <summary>
        /// Up/Download im Kontextmenu einblenden.
        /// </summary>
        private bool downloadUploadVisible = true;

        private bool resetEnabled = true;

        /// <summary>
        /// Globale Variablen für PNM.
        /// </summary>
        protected ICMAXVarsT Params
        {
            // Casts on every access; a GlobalVariables object of another type throws
            // InvalidCastException, and a null ServiceProvider throws NullReferenceException.
            get { return (ICMAXVarsT)this.ServiceProvider.GlobalVariables; }
        }

        /// <summary>
        /// Übersetzungstabelle für PNM.
        /// </summary>
        protected CMAXTranslationTable Translations
        {
            get { return (CMAXTranslationTable)this.ServiceProvider.TransTable; }
        }

        /// <summary>
        /// The "as" cast turns a sender that is not a UserControl into null, which SetPnuToolTip
        /// then ignores.
        /// </summary>
        protected void PnuMouseEnter( object sender, EventArgs e )
        {
            SetPnuToolTip( sender as Zallevia.EditorSDK.Forms.UserControl, PNUItems );
        }

        /// <summary>
        /// Sets the ToolTip on a pnu <see cref="Zallevia.EditorSDK.Forms.UserControl"/> <br/>
        /// </summary>
        /// <param name="uc">Only <see cref="ValuePanel"/> and <see cref="ComboPanel"/> are aktive</param>
        /// <param name="_pnuItems"></param>
        protected void SetPnuToolTip( Zallevia.EditorSDK.Forms.UserControl uc, PNUItemCollection _pnuItems )
        {
            if(uc == null || _pnuItems == null) return;

            // The types are compared exactly, so a class derived from ValuePanel or ComboPanel
            // matches neither branch and gets no tooltip.
            Type type = uc.GetType();
            if(type == typeof( ValuePanel ))
            {
                ValuePanel valuePanel = (ValuePanel)uc;
                valuePanel.LabelToolTip = ToolTipText( valuePanel.ValueVarLink, _pnuItems );
                // The formatted PNU text holds numbers rather than a translation key, so
                // translation on the tooltip is switched off.
                valuePanel.InnerToolTipProviderTranslate = false;
            }

            if(type == typeof( ComboPanel ))
            {
                ComboPanel comboPanel = (ComboPanel)uc;
                comboPanel.LabelToolTip = ToolTipText( comboPanel.ValueVarLink, _pnuItems );
                comboPanel.InnerToolTipProvider.Translate = false;
            }
            
            // more controls can be added

        }


        /// <summary>
        /// Sets the ToolTip on a <see cref="Zallevia.EditorSDK.Forms.UserControl"/> <br/>
        /// With toolTip.Translate = false
        /// </summary>
        /// <param name="uc">Only <see cref="ValuePanel"/> and <see cref="ComboPanel"/> are aktive</param>
        /// <param name="toolTip"></param>
        protected void SetPnuToolTip( Zallevia.EditorSDK.Forms.UserControl uc, string toolTip )
        {
            // Same dispatch as the overload above, but the caller supplies the text; a null
            // toolTip is passed through unchanged.
            if(uc == null) return;

            Type type = uc.GetType();
            if(type == typeof( ValuePanel ))
            {
                ValuePanel valuePanel = (ValuePanel)uc;
                valuePanel.LabelToolTip = toolTip;
                valuePanel.InnerToolTipProviderTranslate = false;
            }

            if(type == typeof( ComboPanel ))
            {
                ComboPanel comboPanel = (ComboPanel)uc;
                comboPanel.LabelToolTip = toolTip;
                comboPanel.InnerToolTipProvider.Translate = false;
            }

            // more controls can be added

        }

        /// <summary>
        /// Sucht das Pnu-Item der Variablen und erzeugt daraus einen ToolTipp.
        /// </summary>
        /// <param name="linkedVariable"></param>
        /// <returns></returns>
        protected string ToolTipText( Variable linkedVariable, PNUItemCollection _pnuItems )
        {
            // Scans the items in order and returns on the first whose export data refers to
            // linkedVariable, so later duplicates are never reached. No match, or a null
            // collection, gives an empty string.
            if(_pnuItems != null)
            {
                foreach(PNUItem pnuitem in _pnuItems)
                {
                    PNUExportData export = PNUExportDataMapping.GetExportData(pnuitem, 0, ServiceProvider);
                    if(export != null && export.Variable == linkedVariable)
                    {
                        // With a device factor, the shown value is the variable's double
                        // multiplied by the integer global variable of that name; for example a
                        // value of 2.5 and a factor of 10 show 25. Without one, the variable's
                        // Value is formatted as it is.
                        if(export.DeviceFactorName != null)
                        {
                            double valueFromDevice = (double)export.Variable.Value.DoubleValue;
                            int yy = ServiceProvider.GlobalVariables[export.DeviceFactorName].Value.IntValue;
                            return string.Format(PnuFormat, pnuitem.PNU, pnuitem.Index, valueFromDevice * yy);
                        }

                        return string.Format(PnuFormat, pnuitem.PNU, pnuitem.Index, linkedVariable.Value);
                    }
                }
            }
            return string.Empty;
        }


        private void miUpload_Click(object sender, EventArgs e)
        {
            UploadPage();
        }

        /// <summary>
        /// Hook order is fixed: BeforeUploadPage, then the command, then AfterUploadPage once
        /// SendCommand returns. The command's outcome is not checked here.
        /// </summary>
        protected void UploadPage()
        {
            BeforeUploadPage();
            var eventArgs = new CommandEventArgs(this);
            ServiceProvider.SendCommand("UploadSinglePageCommand", eventArgs);
            AfterUploadPage();
        }

        protected virtual void BeforeUploadPage()
        {
        }

        protected virtual void AfterUploadPage()
        {
        }

        private void miDownload_Click(object sender, EventArgs e)
        {
            Focus();
            DownloadPage();
        }

        /// <summary>
        /// Same hook pattern as UploadPage, but sends DownloadSinglePageCommand.
        /// </summary>
        protected void DownloadPage()
        {
            BeforeDownloadPage();
            var eventArgs = new CommandEventArgs(this);
            ServiceProvider.SendCommand("DownloadSinglePageCommand", eventArgs);
            AfterDownloadPage();
        }

        protected virtual void BeforeDownloadPage()
        {
        }

        protected virtual void AfterDownloadPage()
        {
        }


        private void menuItemReset_Click( object sender, EventArgs e )
        {
            // Result is read straight after SendCommand returns, so this depends on the command
            // filling it during the call. Any answer other than Yes leaves the page unchanged.
            var eventArgs = new MessageBoxCommandEventArgs(Translations.MessageBoxResetPage.ID, Translations.MessageBoxResetPageTitle.ID, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            ServiceProvider.SendCommand("ShowMessageBoxCommand", eventArgs);
            if(eventArgs.Result == DialogResult.Yes)
            {
                ResetPage();
            }
        }

        /// <summary>
        /// Virtuelle Funktion Reset auszuführen.
        /// z.B. CMAXMainPage, CamOptionsTab...
        /// </summary>
        protected virtual void ResetPage()
        {
        }

        /// <summary>
        /// Lädt die Bilder aus dem Projekt-Ordner.
        /// Bilder im Enum müssen genauso bennant sein.
        /// </summary>
        /// <param name="pictureBox"></param>
        /// <param name="images"></param>
        public void LoadImages( IndexedPictureBoxEx pictureBox, string images)
		{
			// Color.Empty tells the static overload to skip transparency.
			LoadImages(ServiceProvider, pictureBox, images, Color.Empty);
		}

        /// <summary>
        /// Lädt die Bilder aus dem Projekt-Ordner.
        /// Bilder im Enum müssen genauso bennant sein.
        /// </summary>
        /// <param name="pictureBox"></param>
        /// <param name="images"></param>
        public void LoadImages(IndexedPictureBoxEx pictureBox, string images, Color transparentColor)
        {
            // Uses this page's ServiceProvider for the variable lookup.
            LoadImages(ServiceProvider, pictureBox, images, transparentColor);
        }

        
        /// <summary>
        /// Lädt die Bilder aus dem Projekt-Ordner.
        /// Bilder im Enum müssen genauso bennant sein.
        /// </summary>
        /// <param name="pictureBox"></param>
        /// <param name="images"></param>
		public static void LoadImages(IEditorServiceProvider serviceProvider, IndexedPictureBoxEx pictureBox, string images)
		{
            // Same as the four-argument version without a transparent color.
            LoadImages( serviceProvider, pictureBox, images, Color.Empty );
		}

        /// <summary>
        /// Lädt die Bilder aus dem Projekt-Ordner.
        /// Bilder im Enum müssen genauso bennant sein.
        /// </summary>
        /// <param name="pictureBox"></param>
        /// <param name="images"></param>
        public static void LoadImages(IEditorServiceProvider serviceProvider, IndexedPictureBoxEx pictureBox, string images, Color transparentColor)
        {
            // images names a global variable that must be a SimpleVar. One picture is made per
            // enum text, and picture i gets the value "i" in invariant culture, so enum entry i
            // maps to picture i; for example, texts a.png and b.png give pictures with values "0"
            // and "1".
            SimpleVar variable = (SimpleVar)serviceProvider.GlobalVariables[images];
            int imageCount = variable.EnumEntries.Texts.Length;
            IndexedPictureEx[] myImages = new IndexedPictureEx[imageCount];

            // A file in the Pictures folder beside the executing assembly wins. Otherwise the same
            // name is looked up as an embedded resource under the CMAX EmbeddedImages namespace
            // prefix.
            string pfad = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location.ToString());
            for (int i = 0; i < imageCount; i++)
            {
                myImages[i] = new IndexedPictureEx();
                myImages[i].Value = i.ToString(System.Globalization.CultureInfo.InvariantCulture);
                Bitmap myBitmap = null;
                if (File.Exists(pfad + "\\Pictures\\" + variable.EnumEntries.Texts[i]))
                {
                    myBitmap = new Bitmap(pfad + "\\Pictures\\" + variable.EnumEntries.Texts[i]);
                }
                else
                {
                    string CMAXPicturesResourcePath = "Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedImages." +
                        variable.EnumEntries.Texts[i];
                    myBitmap = (Bitmap)Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(CMAXPicturesResourcePath));
                }
                if (myBitmap != null)
                {
                    // Transparency is applied only when a non-empty color is given; every pixel of
                    // that color becomes transparent.
                    if (transparentColor != Color.Empty)
                    {
                        myBitmap.MakeTransparent(transparentColor);
                    }
                    myImages[i].PictureImage = myBitmap;
                }
            }

            // The array is assigned only after every image has loaded.
            pictureBox.Pictures = myImages;
        }

        /// <summary>
        /// The translated online or offline message serves as a format string. Its {0} receives the
        /// IP address, rendered through VariantLong in IP format, when the active comport maps to
        /// Ethernet, and the comport value otherwise.
        /// </summary>
        private void UpdateOnlineStatusLabel()
        {
            SendReceiveInterfaceMode mode = CMAXLogic.GetSendReceiveMode(Params.Drives.Plugin.Configuration.ActiveComport.Value);

            string str;
            if (Params.Drives.Device.Status.Online.Value)
            {
                this.labelOnlineStatus.BackColor = Color.Lime;
                this.labelOnlineStatus.ForeColor = Color.Black;
                str = Translations.MainPageOnlineStatus.TranslatedMsg;
            }
            else
            {
                this.labelOnlineStatus.BackColor = SystemColors.ActiveCaption;
                this.labelOnlineStatus.ForeColor = SystemColors.ActiveCaptionText;
                str = Translations.MainPageOfflineStatus.TranslatedMsg;
            }

            if (mode == SendReceiveInterfaceMode.Ethernet)
            {
                VariantLong var = new VariantLong(this.Params.Interface.IP.Value);
                str = string.Format(str, var.ToString(VariantFormat.IpFormat));
            }
            else
            {
                str = string.Format(str, Params.Drives.Plugin.Configuration.ActiveComport.Value);
            }

            // The designer sets Translate to false on this label because the text is already built
            // from translated messages.
            this.labelOnlineStatus.Text = str;
        }

        private Zallevia.EditorSDK.Forms.Label labelOnlineStatus;
        private MenuItem menuItem2;
        private MenuItem menuItemReset;


        /// <summary>
        /// Menu texts are set again on every popup so they follow the current language. Upload
        /// needs the device online, while Download needs TORNETORControl.
        /// </summary>
        private void contextMenu_Popup( object sender, EventArgs e )
        {
            bool isOnline = Params.Drives.Device.Status.Online.Value;
            bool isControl = Params.Drives.Device.Status.TORNETORControl.Value;

            // Translations for current langauge
            this.miUpload.Text = this.Translations.UploadPage.TranslatedMsg;
            this.miDownload.Text = this.Translations.DownloadPage.TranslatedMsg;
            this.menuItemReset.Text = this.Translations.ResetPage.TranslatedMsg;

            // Show Download/Upload
            if(downloadUploadVisible)
            {
                this.miUpload.Visible = true;
                this.menuItem1.Visible = true;
                this.miDownload.Visible = true;

                this.miUpload.Enabled = isOnline;
                this.miDownload.Enabled = isControl;
            }
            else
            {
                this.miUpload.Visible = false;
                this.menuItem1.Visible = false;
                this.miDownload.Visible = false;
            }

            // Show Reset
            menuItem2.Visible = resetVisible && downloadUploadVisible;

            menuItemReset.Visible = resetVisible;
            menuItemReset.Enabled = resetEnabled;
        }

        private void Online_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateOnlineStatusLabel();
        }

        private void ActiveComport_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateOnlineStatusLabel();
        }

        private void IP_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateOnlineStatusLabel();
        }

        /// <summary>
        /// Refreshes the label because its format string comes from the translation table.
        /// </summary>
        private void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            this.UpdateOnlineStatusLabel();
        }



        /// <summary>
        /// Builds the menu in the order Upload, separator, Download, separator, Reset, and wires
        /// its Popup event. The header is docked at the top, with labelInfo filling it and
        /// labelOnlineStatus docked at the right, 140 pixels wide.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainContextMenu = new System.Windows.Forms.ContextMenu();
            this.miUpload = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.miDownload = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemReset = new System.Windows.Forms.MenuItem();
            this.panelHeader = new Zallevia.EditorSDK.Forms.Panel();
            this.labelInfo = new Zallevia.EditorSDK.Forms.Label();
            this.labelOnlineStatus = new Zallevia.EditorSDK.Forms.Label();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainContextMenu
            // 
            this.mainContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miUpload,
            this.menuItem1,
            this.miDownload,
            this.menuItem2,
            this.menuItemReset});
            this.mainContextMenu.Popup += new System.EventHandler(this.contextMenu_Popup);
            // 
            // miUpload
            // 
            this.miUpload.Index = 0;
            this.miUpload.Text = "Upload";
            this.miUpload.Click += new System.EventHandler(this.miUpload_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 1;
            this.menuItem1.Text = "-";
            // 
            // miDownload
            // 
            this.miDownload.Index = 2;
            this.miDownload.Text = "Download";
            this.miDownload.Click += new System.EventHandler(this.miDownload_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 3;
            this.menuItem2.Text = "-";
            // 
            // menuItemReset
            // 
            this.menuItemReset.Index = 4;
            this.menuItemReset.Text = "Reset";
            this.menuItemReset.Click += new System.EventHandler(this.menuItemReset_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.labelInfo);
            this.panelHeader.Controls.Add(this.labelOnlineStatus);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1180, 22);
            this.panelHeader.TabIndex = 34;
            // 
            // labelInfo
            // 
            this.labelInfo.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelInfo.DisplayFormat.ReadOnly = false;
            this.labelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInfo.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelInfo.Location = new System.Drawing.Point(0, 0);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(1040, 22);
            this.labelInfo.TabIndex = 34;
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelInfo.TextVarLink = null;
            // 
            // labelOnlineStatus
            // 
            this.labelOnlineStatus.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelOnlineStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelOnlineStatus.DisplayFormat.ReadOnly = false;
            this.labelOnlineStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelOnlineStatus.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelOnlineStatus.Location = new System.Drawing.Point(1040, 0);
            this.labelOnlineStatus.Name = "labelOnlineStatus";
            this.labelOnlineStatus.Size = new System.Drawing.Size(140, 22);
            this.labelOnlineStatus.TabIndex = 35;
            this.labelOnlineStatus.Text = "[200.200.200.200 - Offline]";
            this.labelOnlineStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelOnlineStatus.TextVarLink = null;
            this.labelOnlineStatus.Translate = false;
            // 
            // CMAXMainPage
            // 
            this.Controls.Add(this.panelHeader);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.Events.GotFocusEvent = false;
            this.HelpInfo.Events.MouseDownEvent = true;
            this.HelpInfo.HelpFile = null;
            this.Name = "CMAXMainPage";
            this.Size = new System.Drawing.Size(1180, 613);
            this.panelHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
