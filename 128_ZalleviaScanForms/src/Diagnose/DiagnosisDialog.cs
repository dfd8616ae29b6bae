/*
 * Shows the model's diagnosis messages as one row each in a details list view, and three checkable
 * toolbar buttons filter them by error, warning and information. OnLoad fills the list once, and
 * every filter toggle clears it and rebuilds it from DiagnoseManager.MessageList. Setting
 * ServiceProvider translates the tooltips, title and column headers from keys captured in the
 * constructor, and builds the context menu. Copy and save both go through
 * GetSelectedListViewItems, which produces tab-separated text. Clear raises OnClearDiagnose and
 * then empties both the list view and the manager's message list.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.Diagnose;
using Zallevia.Scan.Forms.View;
using Zallevia.Scan.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Security.Permissions;
using System.Security;
using System.Text;
using System.Windows.Forms;
using Zallevia.Common.Xml;

namespace Zallevia.Scan.Forms.Diagnose
{
  using ToolStripButton = System.Windows.Forms.ToolStripButton;
  public class DiagnosisDialog : DialogView, IDiagnoseGui, IDialogView
  {
    private ContextMenu contextMenu;
    /// <summary>
    /// Maps each column to its untranslated designer text, so every translation starts from the
    /// original key rather than from an already translated header.
    /// </summary>
    private readonly Dictionary<ColumnHeader, string> columnHeaderKeys;
    /// <summary>
    /// Holds the untranslated window title, which the constructor takes from the designer text
    /// after InitializeComponent.
    /// </summary>
    private readonly string titleKey;

    private System.Windows.Forms.ColumnHeader icon;
    private System.Windows.Forms.ColumnHeader uptimeActive;
    private System.Windows.Forms.ColumnHeader messageText;
    private System.Windows.Forms.ListView outputMessages;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    private System.Windows.Forms.ImageList messageImageList;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.ColumnHeader errorNumber;
    private System.Windows.Forms.ColumnHeader application;
    private System.Windows.Forms.ColumnHeader uptimeInactive;
    private readonly Dictionary<uint, ListViewItem> listViewMessageItems;

    private ToolStripContainer toolStripContainer1;
    private ToolStrip diagnosisToolStrip;
    private ToolStripButton diagErrorToolStripButton;
    private ToolStripButton diagWarnToolStripButton;
    private ToolStripButton diagInfoToolStripButton;
    private ToolStripButton clearToolStripButton;
    private ToolStripButton saveToolStripButton;
    private ToolStripButton copyToolStripButton;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripSeparator toolStripSeparator4;
    #region Events

    /// <summary>
    /// Occurs when the user clicks the clear button.
    /// </summary>
    public event System.EventHandler<System.EventArgs> OnClearDiagnose;
    #endregion Events

    public DiagnosisDialog() : this(null)
    {
    }

    /// <summary>
    /// Stays true until the first activation, so OnActivated sizes the columns only once.
    /// </summary>
    private Boolean virgin = true;
    public DiagnosisDialog(IModel model)
      : base(model)
    {
      InitializeComponent();

      // This readonly field is never set before this point, so it always takes the title that
      // InitializeComponent just assigned.
      if (titleKey == null)
        titleKey = base.Text;

      // Must run after InitializeComponent, because the column headers only exist once the
      // designer code has built them.
      columnHeaderKeys = new Dictionary<ColumnHeader, string>();
      foreach (ColumnHeader header in outputMessages.Columns)
        columnHeaderKeys[header] = header.Text;

      listViewMessageItems = new Dictionary<uint, ListViewItem>();

      // The DiagnoseManager cast depends on this, and the assertion is only checked in debug
      // builds.
      Debug.Assert(model is IDiagnoseManager);
    }

    /// <summary>
    /// Casts Model again on every access, so every caller needs the model to implement
    /// IDiagnoseManager.
    /// </summary>
    private IDiagnoseManager DiagnoseManager => (IDiagnoseManager)Model;

    protected override IEnumerable<TranslationItem> GetTranslationItems()
    {
      List<TranslationItem> translationItems = new List<TranslationItem>(base.GetTranslationItems());

      // Loads extra translations from an embedded resource whose name is the full type name
      // followed by "Translation.xml". They are appended after the base items.
      TranslationTable translationTable = new TranslationTable(
        Assembly.GetExecutingAssembly().GetManifestResourceStream(typeof(DiagnosisDialog).FullName + "Translation.xml"),
        new Zallevia.Common.Xml.Uri(Assembly.GetExecutingAssembly().CodeBase)
      );
      foreach (TranslationItem translationItem in translationTable)
        translationItems.Add(translationItem);

      return translationItems.AsReadOnly();
    }

    #region IEditorService Member
    public override IEditorServiceProvider ServiceProvider
    {
      get { return base.ServiceProvider; }
      set
      {
        base.ServiceProvider = value;
        // Translation and the context menu are only set up for a non-null provider, but the
        // provider is passed on to child controls in both cases.
        if (ServiceProvider != null)
        {
          TranslationTable translationTable = ServiceProvider.TransTable;
          saveToolStripButton.ToolTipText = (translationTable).Translate("Save all messages");
          copyToolStripButton.ToolTipText = (translationTable).Translate("Copy all messages");
          clearToolStripButton.ToolTipText = (translationTable).Translate("Clear diagnosis buffer");

          diagWarnToolStripButton.Text = (translationTable).Translate("Warning");
          diagErrorToolStripButton.Text = (translationTable).Translate("Error");
          // Each assignment builds a new menu and replaces the previous one on the list view. The
          // "-" entries become separators.
          contextMenu = new ContextMenu();

          contextMenu.MenuItems.Add(translationTable.Translate("Save selected messages"),
            new System.EventHandler(saveSelectedListViewItemsHandler));
          contextMenu.MenuItems.Add(translationTable.Translate("Copy selected messages"),
            new System.EventHandler(copySelectedListViewItemsHandler));
          contextMenu.MenuItems.Add("-");
          contextMenu.MenuItems.Add(translationTable.Translate("Save all messages"), new System.EventHandler(saveAllListViewItemsHandler));
          contextMenu.MenuItems.Add(translationTable.Translate("Copy all messages"), new System.EventHandler(copyAllListViewItemsHandler));
          contextMenu.MenuItems.Add("-");
          contextMenu.MenuItems.Add(translationTable.Translate("Clear diagnosis buffer"), new System.EventHandler(buttonClear_Click));
          outputMessages.ContextMenu = contextMenu;

          Text = translationTable.Translate(titleKey);
          foreach (KeyValuePair<ColumnHeader, string> keyValuePair in columnHeaderKeys)
            keyValuePair.Key.Text = translationTable.Translate(keyValuePair.Value);
        }

        Zallevia.EditorSDK.Forms.UserControl.SetServiceProvider(this, ServiceProvider);
      }
    }
    #endregion  IEditorService Member

    private static void SizeColumns(ListView lv)
    {
      if (lv != null)
      {
        // A width of -2 makes Windows Forms stretch the last column over the remaining width of
        // the list view.
        lv.Columns[lv.Columns.Count - 1].Width = -2;
      }
    }

    /// <summary>
    /// Turns an image index back into a text label for export. The indices follow the order of
    /// messageImageList and the choice made in AddMessagesToListview. Any other index gives the
    /// fallback label.
    /// </summary>
    private string GetMessageType(int imageIndex)
    {
      switch (imageIndex)
      {
        case 0:
          return "Error (active)";
        case 3:
          return "Error (inactive)";
        case 1:
          return "Warning (active)";
        case 4:
          return "Warning (inactive)";
        case 2:
          return "Information (active)";
        case 5:
          return "Information (inactive)";
        default:
          return "Unkown";
      }
    }

    private void AddMessagesToListview()
    {
      // Declared outside the loop, so a value can carry over from an earlier message. It is only
      // displayed when the current message's matching flag is set.
      TimeSpan uptimeActiveTimeSpan = new TimeSpan();
      TimeSpan uptimeInactiveTimeSpan = new TimeSpan();
      foreach (DiagnoseMessage diMessageItem in DiagnoseManager.MessageList)
      {
        // A message with none of the six flags passes every filter and keeps this information
        // icon.
        int imageIndex = 2;
        // Skips a message whose category button is unchecked, judging the active and inactive
        // variants together.
        if ((diMessageItem.IsActiveError || diMessageItem.IsInActiveError) && !diagErrorToolStripButton.Checked) continue;
        if ((diMessageItem.IsActiveWarning || diMessageItem.IsInActiveWarning) && !diagWarnToolStripButton.Checked) continue;
        if ((diMessageItem.IsActiveInformation || diMessageItem.IsInActiveInformation) && !diagInfoToolStripButton.Checked) continue;

        // Active states win over inactive ones. For example, a message that is both an active
        // warning and an inactive error gets index 1.
        if (diMessageItem.IsActiveError)
          imageIndex = 0;
        else if (diMessageItem.IsActiveWarning)
          imageIndex = 1;
        else if (diMessageItem.IsActiveInformation)
          imageIndex = 2;
        else if (diMessageItem.IsInActiveError)
          imageIndex = 3;
        else if (diMessageItem.IsInActiveWarning)
          imageIndex = 4;
        else if (diMessageItem.IsInActiveInformation)
          imageIndex = 5;

        if (diMessageItem.UptimeActiveTimeSet)
          uptimeActiveTimeSpan = TimeSpan.FromSeconds(diMessageItem.UptimeActive);

        if (diMessageItem.UptimeInActiveTimeSet)
          uptimeInactiveTimeSpan = TimeSpan.FromSeconds(diMessageItem.UptimeInactive);

        // The first cell stays empty because the icon column shows the image. Times are printed as
        // total hours. For example, 3725 seconds gives 1.03 hours, truncated to 1, which prints as
        // "1h:02m:05s".
        outputMessages.Items.Add(new ListViewItem(new string[]
          {"", (diMessageItem.UptimeActiveTimeSet?string.Format("{0:D1}h:{1:D2}m:{2:D2}s", (int)uptimeActiveTimeSpan.TotalHours,
              uptimeActiveTimeSpan.Minutes, uptimeActiveTimeSpan.Seconds):""),
              (diMessageItem.UptimeInActiveTimeSet?string.Format("{0:D1}h:{1:D2}m:{2:D2}s", (int)uptimeInactiveTimeSpan.TotalHours,
              uptimeInactiveTimeSpan.Minutes, uptimeInactiveTimeSpan.Seconds):""),
            Convert.ToString(diMessageItem.ErrorNumber), diMessageItem.Application, diMessageItem.Msg },
          imageIndex));
      }
    }

    /// <summary>
    /// Refits the last column so the list view keeps filling the new width.
    /// </summary>
    protected override void OnResize(EventArgs e)
    {
      base.OnResize(e);
      SizeColumns(outputMessages);
    }

    protected override void OnActivated(EventArgs e)
    {
      base.OnActivated(e);
      if (virgin)
      {
        SizeColumns(outputMessages);
        virgin = false;
      }
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Filling happens at load rather than construction, so messages added to the manager before
      // the dialog is shown still appear.
      AddMessagesToListview();
    }

    #region Button Handler
    /// <summary>
    /// Any filter toggle rebuilds the whole list, because rows are never removed one by one.
    /// </summary>
    private void CheckedChanged(object sender, EventArgs e)
    {
      listViewMessageItems.Clear();
      outputMessages.Items.Clear();
      AddMessagesToListview();
    }

    private void buttonClear_Click(object sender, System.EventArgs e)
    {
      // Raised before anything is cleared, so handlers can still read the manager's messages.
      if (OnClearDiagnose != null) OnClearDiagnose(this, e);
      listViewMessageItems.Clear();
      outputMessages.Items.Clear();
      outputMessages.Refresh();
      DiagnoseManager.ClearMessageList();
    }
    #endregion Button Handler

    #region ListView Handler
    private void outputMessages_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // Ctrl+A turns on multi-selection and then selects every row. Ctrl+C copies only the
      // selected rows.
      if (e.KeyCode == Keys.A && e.Control)
      {
        outputMessages.MultiSelect = true;
        foreach (ListViewItem row in outputMessages.Items)
        {
          row.Selected = true;
        }
      }
      if (e.KeyCode == Keys.C && e.Control)
      {
        // The text always contains the header row, so it is never empty when it reaches the
        // clipboard.
        Clipboard.SetText(GetSelectedListViewItems(true).ToString());
      }
    }

    private void copySelectedListViewItemsHandler(object sender, System.EventArgs e)
    {
      copySelectedListViewItems(true);
    }

    private void copyAllListViewItemsHandler(object sender, System.EventArgs e)
    {
      copySelectedListViewItems(false);
    }

    private void saveSelectedListViewItemsHandler(object sender, System.EventArgs e)
    {
      saveSelectedListViewItems(true);
    }

    private void saveAllListViewItemsHandler(object sender, System.EventArgs e)
    {
      saveSelectedListViewItems(false);
    }

    private void copySelectedListViewItems(Boolean onlySelectedItems)
    {
      Clipboard.SetText(GetSelectedListViewItems(onlySelectedItems).ToString());
    }

    /// <summary>
    /// The dialog title needs ServiceProvider to be set. When the user cancels, FileName stays
    /// empty, so nothing is written.
    /// </summary>
    private void saveSelectedListViewItems(Boolean onlySelectedItems)
    {
      SaveFileDialog saveFileDialog1 = new SaveFileDialog()
      {
        Filter = "Text File|*.txt",
        Title = ServiceProvider.TransTable.Translate("Save diagnosis messages")
      };
      saveFileDialog1.ShowDialog();
      if (saveFileDialog1.FileName != "")
      {
        System.IO.File.WriteAllText(saveFileDialog1.FileName, GetSelectedListViewItems(onlySelectedItems).ToString());
      }
    }

    /// <summary>
    /// Writes a header row of column texts and then one line per row. Each field is followed by a
    /// tab, and each line ends with "\n". Column 0 is replaced by the label from GetMessageType,
    /// because its cell is empty. For example, a row becomes "Warning
    /// (active)\t0h:00m:12s\t\t42\tApp\tText\t\n".
    /// </summary>
    private StringBuilder GetSelectedListViewItems(bool onlySelectedItems)
    {
      StringBuilder strbuilder = new StringBuilder();
      for (Int32 colIndex = 0; colIndex < outputMessages.Columns.Count; colIndex++)
      {

        strbuilder.Append(outputMessages.Columns[colIndex].Text);
        strbuilder.Append("\t");
      }

      strbuilder.Append("\n");
      for (Int32 msgIndex = 0; msgIndex < outputMessages.Items.Count; msgIndex++)
      {
        // With onlySelectedItems false, every row currently in the list is exported, which means
        // only the rows the filter buttons let through.
        if (onlySelectedItems && !outputMessages.Items[msgIndex].Selected)
          continue;

        for (Int32 colIndex = 0; colIndex < outputMessages.Columns.Count; colIndex++)
        {
          // handle error type
          if (colIndex == 0)
          {
            strbuilder.Append(GetMessageType(outputMessages.Items[msgIndex].ImageIndex));
          }
          else
          {
            strbuilder.Append(outputMessages.Items[msgIndex].SubItems[colIndex].Text);
          }
          strbuilder.Append("\t");
        }
        strbuilder.Append("\n");
      }
      return strbuilder;
    }
    #endregion ListView Handler

    #region IDialogView Member
    DialogViewResult IDialogView.ShowDialog(object owner)
    {
      // An owner that is not an IWin32Window is passed on as null.
      return (DialogViewResult)ShowDialog(owner as IWin32Window);
    }
    #endregion IDialogView Member

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // The container owns the image list that InitializeComponent created, so disposing it
        // releases the image list too.
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosisDialog));
      messageImageList = new System.Windows.Forms.ImageList(components);
      outputMessages = new System.Windows.Forms.ListView();
      icon = new System.Windows.Forms.ColumnHeader();
      uptimeActive = new System.Windows.Forms.ColumnHeader();
      uptimeInactive = new System.Windows.Forms.ColumnHeader();
      errorNumber = new System.Windows.Forms.ColumnHeader();
      application = new System.Windows.Forms.ColumnHeader();
      messageText = new System.Windows.Forms.ColumnHeader();
      buttonOK = new System.Windows.Forms.Button();
      this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
      this.diagnosisToolStrip = new System.Windows.Forms.ToolStrip();
      this.diagErrorToolStripButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.diagWarnToolStripButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.diagInfoToolStripButton = new System.Windows.Forms.ToolStripButton();
      this.clearToolStripButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripContainer1.ContentPanel.SuspendLayout();
      this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
      this.toolStripContainer1.SuspendLayout();
      this.diagnosisToolStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // messageImageList
      // 
      this.messageImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("messageImageList.ImageStream")));
      this.messageImageList.TransparentColor = System.Drawing.Color.Transparent;
      this.messageImageList.Images.SetKeyName(0, "Failed_16x16.png");
      this.messageImageList.Images.SetKeyName(1, "WarningYellow_16x16.png");
      this.messageImageList.Images.SetKeyName(2, "Info_16x16.png");
      this.messageImageList.Images.SetKeyName(3, "Failed_inactive_16x16.png");
      this.messageImageList.Images.SetKeyName(4, "WarningYellow_inactive_16x16.png");
      this.messageImageList.Images.SetKeyName(5, "Info_inactive_16x16.png");
      // 
      // outputMessages
      // 
      this.outputMessages.AutoArrange = false;
      this.outputMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.icon,
            this.uptimeActive,
            this.uptimeInactive,
            this.errorNumber,
            this.application,
            this.messageText});
      this.outputMessages.Dock = System.Windows.Forms.DockStyle.Fill;
      this.outputMessages.FullRowSelect = true;
      this.outputMessages.GridLines = true;
      this.outputMessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.outputMessages.Location = new System.Drawing.Point(0, 0);
      this.outputMessages.Name = "outputMessages";
      this.outputMessages.Size = new System.Drawing.Size(684, 164);
      this.outputMessages.SmallImageList = this.messageImageList;
      this.outputMessages.TabIndex = 0;
      this.outputMessages.UseCompatibleStateImageBehavior = false;
      this.outputMessages.View = System.Windows.Forms.View.Details;
      this.outputMessages.KeyDown += new System.Windows.Forms.KeyEventHandler(this.outputMessages_KeyDown);
      // 
      // icon
      // 
      this.icon.Text = "";
      this.icon.Width = 22;
      // 
      // uptimeActive
      // 
      this.uptimeActive.Text = "Active time";
      this.uptimeActive.Width = 77;
      // 
      // uptimeInactive
      // 
      this.uptimeInactive.Text = "Inactive time";
      this.uptimeInactive.Width = 77;
      // 
      // errorNumber
      // 
      this.errorNumber.Text = "Error number";
      this.errorNumber.Width = 89;
      // 
      // application
      // 
      this.application.Text = "Application";
      this.application.Width = 66;
      // 
      // messageText
      // 
      this.messageText.Text = "LongText";
      this.messageText.Width = 171;
      // 
      // buttonOK
      // 
      this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Location = new System.Drawing.Point(605, 197);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(75, 24);
      this.buttonOK.TabIndex = 1;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      // 
      // toolStripContainer1
      // 
      this.toolStripContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      // 
      // toolStripContainer1.ContentPanel
      // 
      this.toolStripContainer1.ContentPanel.Controls.Add(this.outputMessages);
      this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(684, 164);
      this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
      this.toolStripContainer1.Name = "toolStripContainer1";
      this.toolStripContainer1.Size = new System.Drawing.Size(684, 191);
      this.toolStripContainer1.TabIndex = 6;
      this.toolStripContainer1.Text = "toolStripContainer1";
      // 
      // toolStripContainer1.TopToolStripPanel
      // 
      this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.diagnosisToolStrip);
      // 
      // diagnosisToolStrip
      // 
      this.diagnosisToolStrip.Dock = System.Windows.Forms.DockStyle.None;
      this.diagnosisToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.diagnosisToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.diagErrorToolStripButton,
            this.toolStripSeparator1,
            this.diagWarnToolStripButton,
            this.toolStripSeparator2,
            this.diagInfoToolStripButton,
            this.clearToolStripButton,
            this.toolStripSeparator3,
            this.saveToolStripButton,
            this.toolStripSeparator4,
            this.copyToolStripButton});
      this.diagnosisToolStrip.Location = new System.Drawing.Point(0, 0);
      this.diagnosisToolStrip.Name = "diagnosisToolStrip";
      this.diagnosisToolStrip.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.diagnosisToolStrip.Size = new System.Drawing.Size(684, 27);
      this.diagnosisToolStrip.Stretch = true;
      this.diagnosisToolStrip.TabIndex = 0;
      // 
      // diagErrorToolStripButton
      // 
      this.diagErrorToolStripButton.AutoToolTip = false;
      this.diagErrorToolStripButton.Checked = true;
      this.diagErrorToolStripButton.CheckOnClick = true;
      this.diagErrorToolStripButton.CheckState = System.Windows.Forms.CheckState.Checked;
      this.diagErrorToolStripButton.Image = global::Zallevia.Scan.Properties.Resources.Failed_16x16;
      this.diagErrorToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.diagErrorToolStripButton.Name = "diagErrorToolStripButton";
      this.diagErrorToolStripButton.Size = new System.Drawing.Size(52, 20);
      this.diagErrorToolStripButton.Text = "Error";
      this.diagErrorToolStripButton.CheckedChanged += new System.EventHandler(this.CheckedChanged);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
      // 
      // diagWarnToolStripButton
      // 
      this.diagWarnToolStripButton.AutoToolTip = false;
      this.diagWarnToolStripButton.Checked = true;
      this.diagWarnToolStripButton.CheckOnClick = true;
      this.diagWarnToolStripButton.CheckState = System.Windows.Forms.CheckState.Checked;
      this.diagWarnToolStripButton.Image = global::Zallevia.Scan.Properties.Resources.WarningYellow_16x16;
      this.diagWarnToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.diagWarnToolStripButton.Name = "diagWarnToolStripButton";
      this.diagWarnToolStripButton.Size = new System.Drawing.Size(72, 20);
      this.diagWarnToolStripButton.Text = "Warning";
      this.diagWarnToolStripButton.CheckedChanged += new System.EventHandler(this.CheckedChanged);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
      // 
      // diagInfoToolStripButton
      // 
      this.diagInfoToolStripButton.AutoToolTip = false;
      this.diagInfoToolStripButton.Checked = true;
      this.diagInfoToolStripButton.CheckOnClick = true;
      this.diagInfoToolStripButton.CheckState = System.Windows.Forms.CheckState.Checked;
      this.diagInfoToolStripButton.Image = global::Zallevia.Scan.Properties.Resources.Info_16x16;
      this.diagInfoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.diagInfoToolStripButton.Name = "diagInfoToolStripButton";
      this.diagInfoToolStripButton.Size = new System.Drawing.Size(90, 20);
      this.diagInfoToolStripButton.Text = "Information";
      this.diagInfoToolStripButton.CheckedChanged += new System.EventHandler(this.CheckedChanged);
      // 
      // clearToolStripButton
      // 
      this.clearToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.clearToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.clearToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("clearToolStripButton.Image")));
      this.clearToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.clearToolStripButton.Name = "clearToolStripButton";
      this.clearToolStripButton.Size = new System.Drawing.Size(23, 20);
      this.clearToolStripButton.Text = "toolStripButton4";
      this.clearToolStripButton.ToolTipText = "Clear Messages";
      this.clearToolStripButton.Click += new System.EventHandler(this.buttonClear_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 23);
      // 
      // saveToolStripButton
      // 
      this.saveToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
      this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.saveToolStripButton.Name = "saveToolStripButton";
      this.saveToolStripButton.Size = new System.Drawing.Size(23, 20);
      this.saveToolStripButton.Text = "toolStripButton5";
      this.saveToolStripButton.ToolTipText = "Save Messages";
      this.saveToolStripButton.Click += new System.EventHandler(this.saveAllListViewItemsHandler);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(6, 23);
      // 
      // copyToolStripButton
      // 
      this.copyToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.copyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripButton.Image")));
      this.copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.copyToolStripButton.Name = "copyToolStripButton";
      this.copyToolStripButton.Size = new System.Drawing.Size(23, 20);
      this.copyToolStripButton.Text = "toolStripButton6";
      this.copyToolStripButton.ToolTipText = "Copy Messages";
      this.copyToolStripButton.Click += new System.EventHandler(this.copyAllListViewItemsHandler);
      // 
      // DiagnosisDialog
      // 
      this.AcceptButton = this.buttonOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(684, 224);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.toolStripContainer1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(700, 250);
      this.Name = "DiagnosisDialog";
      this.Text = "Diagnosis";
      this.toolStripContainer1.ContentPanel.ResumeLayout(false);
      this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
      this.toolStripContainer1.TopToolStripPanel.PerformLayout();
      this.toolStripContainer1.ResumeLayout(false);
      this.toolStripContainer1.PerformLayout();
      this.diagnosisToolStrip.ResumeLayout(false);
      this.diagnosisToolStrip.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion Windows Form Designer generated code
  }
}
