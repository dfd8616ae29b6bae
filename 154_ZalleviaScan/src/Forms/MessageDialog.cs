using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK;

namespace Zallevia.Scan.Forms
{
    /// <summary>
    /// Displays all stored diagnostic and debug messages which are stored in NC's
    /// alarm list.
    /// </summary>
    public class MessageDialog : Form
    {
#region properties
        /// <summary>
        /// Contains all parsed messages.
        /// </summary>
        public class MessageList : IEnumerable<Message>
        {
            #region properties

            /// <summary>
            /// Keyed by MessageId, so that later messages can find their entry through
            /// RelatedMessageId.
            /// </summary>
            private readonly Dictionary<uint, Message> messages;

            #endregion

            #region construction

            /// <summary>
            /// Initializes a new instance of the <see cref="MessageList"/> class.
            /// </summary>
            public MessageList()
            {
                this.messages = new Dictionary<uint, Message>();
            }

            #endregion

            #region public methods

            /// <summary>
            /// Adds the specified message list and parsed message to the list of
            /// messages.
            /// </summary>
            /// <param name="message">The parsed message.</param>
            public void Add(Message message)
            {
                // A message whose RelatedMessageId is already stored is merged into that entry
                // rather than stored. Otherwise it is stored under its own MessageId, and
                // Dictionary.Add throws ArgumentException if that id is already present.
                if (!this.messages.ContainsKey(message.RelatedMessageId))
                {
                    this.messages.Add(message.MessageId, message);
                }
                else
                {
                    // The later message only carries its own time into the earlier entry. Its
                    // classification, text and error number are dropped.
                    var relatedMsg = this.messages[message.RelatedMessageId];
                    if (message.IsActive)
                    {
                        relatedMsg.UptimeActive = message.UptimeActive;
                    }
                    else
                    {
                        // For an inactive follow-up, only the inactive time is copied, so the
                        // earlier entry keeps its original active time and both columns show.
                        relatedMsg.UptimeInactive = message.UptimeInactive;
                    }

                    // This runs whether the follow-up is active or inactive, so any related entry
                    // ends up inactive.
                    relatedMsg.SetInactive();
                }
            }

            /// <summary>
            /// Returns an enumerator that iterates through the collection.
            /// </summary>
            /// <returns>
            /// A <see cref="T:System.Collections.Generic.IEnumerator`1"/> that
            /// can be used to iterate through the collection.
            /// </returns>
            /// <filterpriority>1</filterpriority>
            public IEnumerator<Message> GetEnumerator()
            {
                // Rows follow the dictionary's enumeration order, which is not sorted by uptime or
                // id.
                return this.messages.Values.GetEnumerator();
            }

            #endregion

            #region private methods

            /// <summary>
            /// Returns an enumerator that iterates through a collection.
            /// </summary>
            /// <returns>
            /// An <see cref="T:System.Collections.IEnumerator"/> object that can
            /// be used to iterate through the collection.
            /// </returns>
            /// <filterpriority>2</filterpriority>
            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            #endregion
        }

        #endregion
        private IContainer components = null;
        /// <summary>
        /// Contains a parsed message which represents both, an active or an 
        /// inactive diagnostic or debug message which was parsed from an 
        /// alarms list item.
        /// </summary>
        public class Message
        {
            private uint uptimeActive;
            private uint uptimeInactive;

            /// <summary>
            /// Initializes a new instance of the <see cref="Message"/> class.
            /// </summary>
            /// <param name="messageId">The message id.</param>
            /// <param name="relatedMessageId">The related message id.</param>
            /// <param name="uptime">The uptime.</param>
            /// <param name="classification">The classification.</param>
            /// <param name="errorNumber">The error number.</param>
            /// <param name="application">The application.</param>
            /// <param name="message">The message.</param>
            public Message(
                uint messageId,
                uint relatedMessageId,
                uint uptime,
                uint classification,
                short errorNumber,
                string application,
                string message)
            {
                MessageId = messageId;
                RelatedMessageId = relatedMessageId;
                Classification = classification;
				// IsActive is derived from Classification, so Classification must be assigned
				// before this test, or every message would be treated as inactive.
				if (IsActive)
                {
                    UptimeActive = uptime;
                }
                else
                {
                    UptimeInactive = uptime;
                }
                
                ErrorNumber = errorNumber;
                Application = application;
                Msg = message;
            }

            /// <summary>
            /// Gets a value indicating whether the given uptime active type has been updated with the received message information.
            /// </summary>
            public bool UptimeActiveTimeSet { get; private set; }

            /// <summary>
            /// Gets a value indicating whether the given uptime inactive type has been updated with the received message information.
            /// </summary>
            public bool UptimeInActiveTimeSet { get; private set; }

            /// <summary>
            /// Gets the id of the message itself.
            /// </summary>
            public uint MessageId { get; private set; }

            /// <summary>
            /// Gets the id of the related message.
            /// </summary>
            public uint RelatedMessageId { get; private set; }

            /// <summary>
            /// Gets the uptime in which the message has become active.
            /// </summary>
            public uint UptimeActive
            {
                get
                {
                    return this.uptimeActive;
                }
                internal set
                {
                    this.uptimeActive = value;
                    UptimeActiveTimeSet = true;
                }
            }

            /// <summary>
            /// Gets the uptime in which the message switched from active to
            /// inactive.
            /// </summary>
            /// <value>The uptime inactive.</value>
            public uint UptimeInactive
            {
                get
                {
                    return this.uptimeInactive;
                }
                internal set
                {
                    this.uptimeInactive = value;
                    UptimeInActiveTimeSet = true;
                }
            }

            /// <summary>
            /// Gets the classification of the message describing the severity
            /// and its status, whether it has already become inactive or is
            /// still active.
            /// </summary>
            public uint Classification { get; private set; }

            /// <summary>
            /// Gets the error number which was extracted from the message.
            /// </summary>
            /// <value>The error number.</value>
            public short ErrorNumber { get; private set; }

            /// <summary>
            /// Gets the name or type of the application which has created the
            /// message.
            /// </summary>
            public string Application { get; private set; }

            /// <summary>
            /// Gets the message text.
            /// </summary>
            public string Msg { get; private set; }

            /// <summary>
            /// Returns whether this message describes an active error.
            /// </summary>
            public bool IsActiveError
            {
                // The bit tests are independent, so a classification may report several severities
                // at once. The display code below decides which one wins.
                get { return (Classification & 4) == 4; }
            }

            /// <summary>
            /// Returns whether this message describes an active warning.
            /// </summary>
            /// <value><c>true</c> if [is active warning]; otherwise, <c>false</c>.</value>
            public bool IsActiveWarning
            {
                get { return (Classification & 2) == 2; }
            }

            /// <summary>
            /// Returns whether this message describes active informational message.
            /// </summary>
            /// <value><c>true</c> if [is active information]; otherwise, <c>false</c>.</value>
            public bool IsActiveInformation
            {
                get { return (Classification & 1) == 1; }
            }

            /// <summary>
            /// Returns whether this message describes an error that is already
            /// inactive.
            /// </summary>
            /// <value><c>true</c> if [is in active error]; otherwise, <c>false</c>.</value>
            public bool IsInActiveError
            {
                get { return (Classification & 32) == 32; }
            }

            /// <summary>
            /// Returns whether this message describes a warning that is already
            /// inactive.
            /// </summary>
            /// <value><c>true</c> if [is in active warning]; otherwise, <c>false</c>.</value>
            public bool IsInActiveWarning
            {
                get { return (Classification & 16) == 16; }
            }

            /// <summary>
            /// Returns whether this message describes informational message
            /// that is already inactive.
            /// </summary>
            /// <value><c>true</c> if [is in active information]; otherwise, <c>false</c>.</value>
            public bool IsInActiveInformation
            {
                get { return (Classification & 8) == 8; }
            }

            /// <summary>
            /// Returns whether this message is active.
            /// </summary>
            /// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
            public bool IsActive
            {
                // Any one of the three active bits (mask 7) makes the message active. Inactive
                // bits alone (8, 16, 32) do not.
                get { return IsActiveError | IsActiveWarning | IsActiveInformation; }
            }

            /// <summary>
            /// Sets the classification of the message describing the severity
            /// and its status from active to inactive, if the type of the
            /// error is of some kind.
            /// </summary>
            public void SetInactive()
            {
                // The active flags are 4, 2 and 1, and the matching inactive flags are 32, 16 and
                // 8. For example, 4 becomes 32. Only the highest active severity is moved: a value
                // of 6 (error and warning) becomes 34, leaving the warning bit set. With no active
                // bit set, nothing changes, so a repeated call is harmless.
                if (IsActiveError)
                {
                    Classification -= 4;
                    Classification += 32;
                }
                else if (IsActiveWarning)
                {
                    Classification -= 2;
                    Classification += 16;
                }
                else if (IsActiveInformation)
                {
                    Classification -= 1;
                    Classification += 8;
                }
            }
        }

        //
        // dialog defintions
        //
        private ColumnHeader icon;
        private ColumnHeader uptimeActive;
        private ColumnHeader messageText;
        private ListView outputMessages;
        private ImageList messageImageList;
        private Button buttonOK;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxError;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxWarning;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxInfo;
        private ColumnHeader errorNumber;
        private ColumnHeader application;

        private readonly Dictionary<uint, ListViewItem> listViewMessageItems;

        //
        // dialog members
        //
        private ColumnHeader uptimeInactive;
        /// <summary>
        /// Starts empty so that toggling a filter before SetMessageList rebuilds an empty list
        /// instead of failing on null.
        /// </summary>
        private MessageList messages = new MessageList();

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageDialog"/> class.
        /// </summary>
        public MessageDialog()
        {
            InitializeComponent();
            this.listViewMessageItems = new Dictionary<uint, ListViewItem>();
        }

        public MessageDialog(IEditorServiceProvider serviceProvider)
            : this()
        {
            Zallevia.EditorSDK.Forms.UserControl.SetServiceProvider(this, serviceProvider);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the message list to the referenced one given as parameter.
        /// </summary>
        /// <param name="messageList">The message list.</param>
        public void SetMessageList( MessageList messageList )
        {
            // The reference is kept, not copied. Messages added to the list afterwards appear only
            // when the view is rebuilt by a filter toggle.
            this.messages = messageList;
            // Rows are appended to whatever the ListView already holds.
            this.AddMessagesToListview();
        }

        #endregion

        #region private methods

        /// <summary>
        /// Sizes the columns to the size of the content of a ListView declared
        /// in a TableLayoutPanel.
        /// </summary>
        /// <param name="lv">The ListView.</param>
        private static void SizeColumns(ListView lv)
        {
            // A width of -2 tells the ListView to stretch the last column to the remaining client
            // width, so it must be reapplied whenever the dialog size changes.
            lv.Columns[lv.Columns.Count - 1].Width = -2;
        }

        /// <summary>
        /// Adds message data to the listed items located in the ListView which 
        /// is basically contained by the dialog. 
        /// </summary>
        private void AddMessagesToListview()
        {
            foreach (var message in this.messages)
            {
                // This default is kept when no known flag is set, so an unclassified message shows
                // the active information icon and ignores all three filters.
                int imageIndex = 2;

                // do not show items which have an unchecked classification.
                if ((message.IsActiveError || message.IsInActiveError) && !this.checkBoxError.Checked)
                {
                    continue;
                }

                if ((message.IsActiveWarning || message.IsInActiveWarning) && !this.checkBoxWarning.Checked)
                {
                    continue;
                }

                if ((message.IsActiveInformation || message.IsInActiveInformation) && !this.checkBoxInfo.Checked)
                {
                    continue;
                }

                // select image index
                if (message.IsActiveError)
                {
                    imageIndex = 0;
                }
                else if (message.IsActiveWarning)
                {
                    imageIndex = 1;
                }
                else if (message.IsActiveInformation)
                {
                    imageIndex = 2;
                }
                else if (message.IsInActiveError)
                {
                    imageIndex = 3;
                }
                else if (message.IsInActiveWarning)
                {
                    imageIndex = 4;
                }
                else if (message.IsInActiveInformation)
                {
                    imageIndex = 5;
                }

                // The cell order must match the column order in InitializeComponent. The first
                // cell is empty because that column only shows the row's image.
                this.outputMessages.Items.Add(
                    new ListViewItem(new[]
                                      {
                                          "",
                                          message.UptimeActiveTimeSet ? Convert.ToString(message.UptimeActive ): "",
                                          message.UptimeInActiveTimeSet ? Convert.ToString(message.UptimeInactive ) : "",
                                          Convert.ToString(message.ErrorNumber),
                                          message.Application,
                                          message.Msg
                                      },
                                     imageIndex)
                    );
            }
        }

        #endregion

        #region Dialog overrides

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Runs after the base handler so the ListView already has its new anchored size.
            SizeColumns(this.outputMessages);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // The columns are sized on the first activation only, once the form has its final
            // layout. Later activations keep the user's column widths.
            if (virgin)
            {
                SizeColumns(this.outputMessages);
                virgin = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The image list is owned by components, so it is disposed here together with the
            // other designer components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void CheckedChanged(object sender, EventArgs e)
        {
            // The view is rebuilt from the full message list on every toggle, so turning a filter
            // back on restores its rows.
            this.listViewMessageItems.Clear();
            this.outputMessages.Items.Clear();
            AddMessagesToListview();
        }

        /// <summary>
        /// Set to false after the first activation. See OnActivated.
        /// </summary>
        private bool virgin = true;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MessageDialog));
            this.messageImageList = new ImageList(components);
            this.outputMessages = new ListView();
            this.icon = new ColumnHeader();
            this.uptimeActive = new ColumnHeader();
            this.uptimeInactive = new ColumnHeader();
            this.errorNumber = new ColumnHeader();
            this.application = new ColumnHeader();
            this.messageText = new ColumnHeader();
            this.buttonOK = new Button();
            this.checkBoxError = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxWarning = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxInfo = new Zallevia.EditorSDK.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // messageImageList
            // 
            this.messageImageList.ImageStream =
                ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("messageImageList.ImageStream")));
            this.messageImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.messageImageList.Images.SetKeyName(0, "ButtonErrorImage16x16.ico");
            this.messageImageList.Images.SetKeyName(1, "ButtonWarningImage16x16.ico");
            this.messageImageList.Images.SetKeyName(2, "ButtonInfoImage16x16.ico");
            this.messageImageList.Images.SetKeyName(3, "ButtonInactiveErrorImage16x16.ico");
            this.messageImageList.Images.SetKeyName(4, "ButtonInactiveWarningImage16x16.ico");
            this.messageImageList.Images.SetKeyName(5, "ButtonInactiveInfoImage16x16.ico");
            // 
            // outputMessages
            // 
            this.outputMessages.Anchor =
                AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.outputMessages.AutoArrange = false;
            this.outputMessages.Columns.AddRange(new[]
                                                  {
                                                      this.icon,
                                                      this.uptimeActive,
                                                      this.uptimeInactive,
                                                      this.errorNumber,
                                                      this.application,
                                                      this.messageText
                                                  });
            this.outputMessages.FullRowSelect = true;
            this.outputMessages.GridLines = true;
            this.outputMessages.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.outputMessages.Location = new System.Drawing.Point(0, 0);
            this.outputMessages.Name = "outputMessages";
            this.outputMessages.Size = new System.Drawing.Size(684, 171);
            this.outputMessages.SmallImageList = this.messageImageList;
            this.outputMessages.TabIndex = 0;
            this.outputMessages.UseCompatibleStateImageBehavior = false; 
            this.outputMessages.View = System.Windows.Forms.View.Details;
            // 
            // icon
            // 
            this.icon.Text = "";
            this.icon.Width = 22;
            // 
            // uptimeActive
            // 
            this.uptimeActive.Text = "Active time";
            this.uptimeActive.Width = 66;
            // 
            // uptimeInactive
            // 
            this.uptimeInactive.Text = "Inactive time";
            this.uptimeInactive.Width = 77;
            // 
            // errorNumber
            // 
            this.errorNumber.Text = "Error number";
            this.errorNumber.Width = 73;
            // 
            // application
            // 
            this.application.Text = "Application";
            this.application.Width = 66;

            // 
            // messageText
            // 
            this.messageText.Text = "Text";
            this.messageText.Width = 171;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(597, 181);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 24);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            //
            // checkBoxError
            //
            this.checkBoxError.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBoxError.Appearance = Appearance.Button;
            this.checkBoxError.Checked = true;   
            this.checkBoxError.CheckedVarLink = null;
            this.checkBoxError.CheckState = CheckState.Checked;
            this.checkBoxError.Image = ((System.Drawing.Image) (resources.GetObject("checkBoxError.Image")));
            this.checkBoxError.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxError.Location = new System.Drawing.Point(12, 181);
            this.checkBoxError.Name = "checkBoxError";
            this.checkBoxError.Size = new System.Drawing.Size(86, 24);
            this.checkBoxError.TabIndex = 3;
            this.checkBoxError.Text = "Error";
            this.checkBoxError.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxError.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.checkBoxError.UseVisualStyleBackColor = true;
            this.checkBoxError.CheckedChanged += CheckedChanged;
            //
            // checkBoxWarning
            //
            this.checkBoxWarning.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBoxWarning.Appearance = Appearance.Button;
            this.checkBoxWarning.Checked = true;
            this.checkBoxWarning.CheckedVarLink = null;
            this.checkBoxWarning.CheckState = CheckState.Checked;
            this.checkBoxWarning.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxWarning.Image")));
            this.checkBoxWarning.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxWarning.Location = new System.Drawing.Point(101, 181);
            this.checkBoxWarning.Name = "checkBoxWarning";
            this.checkBoxWarning.Size = new System.Drawing.Size(86, 24);
            this.checkBoxWarning.TabIndex = 4;
            this.checkBoxWarning.Text = "Warning";
            this.checkBoxWarning.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxWarning.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.checkBoxWarning.UseVisualStyleBackColor = true;
            this.checkBoxWarning.CheckedChanged += CheckedChanged;
            //
            // checkBoxInfo
            //
            this.checkBoxInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBoxInfo.Appearance = Appearance.Button;
            this.checkBoxInfo.Checked = true;
            this.checkBoxInfo.CheckedVarLink = null;
            this.checkBoxInfo.CheckState = CheckState.Checked;
            this.checkBoxInfo.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxInfo.Image")));
            this.checkBoxInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxInfo.Location = new System.Drawing.Point(190, 181);
            this.checkBoxInfo.Name = "checkBoxInfo";
            this.checkBoxInfo.Size = new System.Drawing.Size(86, 24);
            this.checkBoxInfo.TabIndex = 5;
            this.checkBoxInfo.Text = "Information";
            this.checkBoxInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxInfo.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.checkBoxInfo.Translate = false;
            this.checkBoxInfo.UseVisualStyleBackColor = true;
            this.checkBoxInfo.CheckedChanged += CheckedChanged;
            //
            // MessageDialog
            //
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(684, 216);
            this.Controls.Add(this.checkBoxInfo);
            this.Controls.Add(this.checkBoxWarning);
            this.Controls.Add(this.checkBoxError);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.outputMessages);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(700, 250);
            this.Name = "MessageDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Diagnosis";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
