/*
 * Shows trace messages streamed from a device in a filterable list on a tab page. When the
 * device's online status turns true, the page clears its history and starts a MessageReceiver
 * background thread. That thread connects over TCP, splits the incoming ASCII stream into lines,
 * parses each with TraceServerMessage.Parse and raises NewMessage. The handler moves to the UI
 * thread, appends every message to an unfiltered history and adds those passing the type
 * checkboxes to the ListView. Toggling a checkbox rebuilds the view from that history; going
 * offline or disposing stops the thread.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.TabPages
{
    public class MessagesTabPage : CmxrUserControl, ITabSelection
    {
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxConfiguration;
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxAutoScrollCheckbox;
        /// <summary>
        /// Created once in the constructor and reused across every online and offline cycle.
        /// </summary>
        private MessagesTabPage.MessageReceiver messageReceiver;
        private ColumnHeader columnDate;
        private ColumnHeader columnMessage;
        private System.Windows.Forms.ListView messageView;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxEnableHwint;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxEnablePcibus;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxEnableRepsys;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxEnableKbus;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxEnableUos;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxFilter;
        private ColumnHeader columnType;
        /// <summary>
        /// Every message received since the device last went online, unfiltered; it is touched only
        /// on the UI thread, so a filter change can rebuild the view and restore hidden lines.
        /// </summary>
        private ArrayList messages = new ArrayList();
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxEnableOther;

        public MessagesTabPage()
        {
            this.InitializeComponent();

            // Assigned after InitializeComponent, which sets the group boxes' TransKey to null.
            this.groupBoxConfiguration.TransKey = "MessageTabPageSettingsTitle";
            this.checkBoxAutoScrollCheckbox.TranslationKey = "MessageTabPageAutoscroll";
            this.checkBoxEnableHwint.TranslationKey = "MessageTabPageHwint";
            this.checkBoxEnablePcibus.TranslationKey = "MessageTabPagePcibus";
            this.checkBoxEnableRepsys.TranslationKey = "MessageTabPageRepsys";
            this.checkBoxEnableKbus.TranslationKey = "MessageTabPageKbus";
            this.checkBoxEnableUos.TranslationKey = "MessageTabPageUOS";
            this.groupBoxFilter.TransKey = "MessageTabPageSelectionTitle";
            this.checkBoxEnableOther.TranslationKey = "MessageTabPageOther";

            this.messageReceiver = new MessageReceiver();
            this.messageReceiver.NewMessage += new MessageReceiver.NewMessageDelegate(messageReceiver_NewMessage);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handler is removed before Disconnect so the termination text the receiver
                // thread may publish is not delivered to a control that is being disposed.
                this.messageReceiver.NewMessage -= new MessageReceiver.NewMessageDelegate(messageReceiver_NewMessage);
                this.messageReceiver.Disconnect();
                
                if (this.components != null) 
                    this.components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        protected override void InitSP()
        {
            base.InitSP();

            Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(OnlineStatus_ValueChanged);
            ServiceProvider.TransTable.LanguageChanged += new EventHandler(TransTable_LanguageChanged);
            
            // The receiver thread translates its status texts with this table, so it must be set
            // before any connection starts. Connections start only from the online handler
            // registered just above, so the order holds.
            this.messageReceiver.TranslationTable = ServiceProvider.TransTable;
            SetListHeaders();
        }

        private void SetListHeaders()
        {
            // Called from InitSP and on each language change; the column headers carry no
            // translation key of their own.
            this.columnType.Text = ServiceProvider.TransTable.Translate("MessageTabPageHeaderType");
            this.columnDate.Text = ServiceProvider.TransTable.Translate("MessageTabPageHeaderDate");
            this.columnMessage.Text = ServiceProvider.TransTable.Translate("MessageTabPageHeaderMessage");
        }

        protected override void CleanupSP()
        {
            // Mirrors InitSP so the page stops receiving status and language events.
            Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(OnlineStatus_ValueChanged);
            ServiceProvider.TransTable.LanguageChanged -= new EventHandler(TransTable_LanguageChanged);

            base.CleanupSP();
        }

        /// <summary>
        /// When raised by the receiver thread, BeginInvoke re-enters this method on the control's
        /// thread without blocking the receiver. The history and the view are changed only in that
        /// second pass.
        /// </summary>
        private void messageReceiver_NewMessage(TraceServerMessage[] messageList)
        {
            if (this.messageView.InvokeRequired)
            {
                this.messageView.BeginInvoke(
                    new MessageReceiver.NewMessageDelegate(messageReceiver_NewMessage), 
                    new object[] { messageList });
            }
            else
            {
                messages.AddRange(messageList);                
                AddMessagesToView(messageList);
            }           
        }

        private void AddMessagesToView(TraceServerMessage[] messageList)
        {
            foreach (TraceServerMessage message in messageList)
            {
                // Status messages and lines the parser could not match have a null Type, which the
                // switch sends to the default case. Such messages appear only while the "other"
                // box is checked; continue skips to the next message.
                switch  (message.Type)
                {
                case "UOS":
                    if (!this.checkBoxEnableUos.Checked) continue;
                    break;
                case "RepSys":
                    if (!this.checkBoxEnableRepsys.Checked) continue;
                    break;
                case "HwInt":
                    if (!this.checkBoxEnableHwint.Checked) continue;
                    break;
                case "KBus":                    
                    if (!this.checkBoxEnableKbus.Checked) continue;
                    break;
                case "PciBus":                    
                    if (!this.checkBoxEnablePcibus.Checked) continue;
                    break;
                default:
                    if (!this.checkBoxEnableOther.Checked) continue;
                    break;
                }

                ListViewItem line = new ListViewItem(
                    new string[] 
                    {
                        message.Type, 
                        message.Date, 
                        message.Text
                    });

                this.messageView.Items.Add(line);
            }

            this.messageView.Invalidate();
            ScrollDownIfNecessary();
        }

        private void ScrollDownIfNecessary()
        {
            // The count check avoids indexing an empty list.
            if (this.checkBoxAutoScrollCheckbox.Checked && this.messageView.Items.Count > 0)
                this.messageView.Items[this.messageView.Items.Count - 1].EnsureVisible();
        }

        /// <summary>
        /// Rebuilds from the full history, so unchecking and rechecking a type restores its lines
        /// in their original order.
        /// </summary>
        private void UpdateMessageList()
        {
            this.messageView.Items.Clear();
            AddMessagesToView((TraceServerMessage[]) this.messages.ToArray(typeof(TraceServerMessage)));
        }

        #region ITabSelection Members

        /// <summary>
        ///  Use this function to perform tasks when the tabpage is selected.
        /// </summary>
        public void OnSelection()
        {
            // Scrolling when the tab becomes visible brings messages that arrived while it was
            // hidden into view.
            ScrollDownIfNecessary();
        }
        
        /// <summary>
        /// Use this function to perform tasks before the user changes the tabpage.
        /// </summary>
        public void OnDeselection()
        {
        }

        /// <summary>
        /// Provide additional commands for cyclic reception.
        /// </summary>
        /// <returns>Commands that are to be received additionally. If none, return null.</returns>
        public string[] GetCyclicCommands()
        {
            // Both cyclic methods return null together, as their contract requires.
            return null;
        }

        /// <summary>
        /// Specify the cyclic interval for the commands returned by GetCyclicCommands.
        /// Hence, the two array must have the same size and one index must be used for
        /// corresponding items.
        /// </summary>
        /// <returns>The cyclic intervals of the commands given by GetCyclicCommands.
        /// If GetCyclicCommands returns null this function must return null.</returns>
        public int[] GetCyclicIntervals()
        {
            return null;
        }

        #endregion

        #region Windows Forms Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxConfiguration = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.groupBoxFilter = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxEnableOther = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxEnableHwint = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxEnablePcibus = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxEnableRepsys = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxEnableKbus = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxEnableUos = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxAutoScrollCheckbox = new Zallevia.EditorSDK.Forms.CheckBox();
            this.messageView = new System.Windows.Forms.ListView();
            this.columnType = new System.Windows.Forms.ColumnHeader();
            this.columnDate = new System.Windows.Forms.ColumnHeader();
            this.columnMessage = new System.Windows.Forms.ColumnHeader();
            this.groupBoxConfiguration.SuspendLayout();
            this.groupBoxFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxConfiguration
            // 
            this.groupBoxConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxConfiguration.ComponentsEnabled = true;
            this.groupBoxConfiguration.Controls.Add(this.groupBoxFilter);
            this.groupBoxConfiguration.Controls.Add(this.checkBoxAutoScrollCheckbox);
            this.groupBoxConfiguration.Location = new System.Drawing.Point(0, 0);
            this.groupBoxConfiguration.Name = "groupBoxConfiguration";
            this.groupBoxConfiguration.Size = new System.Drawing.Size(264, 200);
            this.groupBoxConfiguration.TabIndex = 0;
            this.groupBoxConfiguration.TabStop = false;
            this.groupBoxConfiguration.Text = "groupBoxConfiguration";
            this.groupBoxConfiguration.TransKey = null;
            // 
            // groupBoxFilter
            // 
            this.groupBoxFilter.ComponentsEnabled = true;
            this.groupBoxFilter.Controls.Add(this.checkBoxEnableOther);
            this.groupBoxFilter.Controls.Add(this.checkBoxEnableHwint);
            this.groupBoxFilter.Controls.Add(this.checkBoxEnablePcibus);
            this.groupBoxFilter.Controls.Add(this.checkBoxEnableRepsys);
            this.groupBoxFilter.Controls.Add(this.checkBoxEnableKbus);
            this.groupBoxFilter.Controls.Add(this.checkBoxEnableUos);
            this.groupBoxFilter.Location = new System.Drawing.Point(8, 56);
            this.groupBoxFilter.Name = "groupBoxFilter";
            this.groupBoxFilter.Size = new System.Drawing.Size(248, 90);
            this.groupBoxFilter.TabIndex = 3;
            this.groupBoxFilter.TabStop = false;
            this.groupBoxFilter.Text = "groupBoxFilter";
            this.groupBoxFilter.TransKey = null;
            // 
            // checkBoxEnableOther
            // 
            this.checkBoxEnableOther.Checked = true;
            this.checkBoxEnableOther.CheckedVarLink = null;
            this.checkBoxEnableOther.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnableOther.Location = new System.Drawing.Point(128, 64);
            this.checkBoxEnableOther.Name = "checkBoxEnableOther";
            this.checkBoxEnableOther.TabIndex = 5;
            this.checkBoxEnableOther.Text = "checkBoxEnableOther";
            this.checkBoxEnableOther.CheckedChanged += new System.EventHandler(this.settings_CheckedChanged);
            // 
            // checkBoxEnableHwint
            // 
            this.checkBoxEnableHwint.Checked = true;
            this.checkBoxEnableHwint.CheckedVarLink = null;
            this.checkBoxEnableHwint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnableHwint.Location = new System.Drawing.Point(16, 64);
            this.checkBoxEnableHwint.Name = "checkBoxEnableHwint";
            this.checkBoxEnableHwint.TabIndex = 4;
            this.checkBoxEnableHwint.Text = "checkBoxEnableHwint";
            this.checkBoxEnableHwint.CheckedChanged += new System.EventHandler(this.settings_CheckedChanged);
            // 
            // checkBoxEnablePcibus
            // 
            this.checkBoxEnablePcibus.Checked = true;
            this.checkBoxEnablePcibus.CheckedVarLink = null;
            this.checkBoxEnablePcibus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnablePcibus.Location = new System.Drawing.Point(128, 40);
            this.checkBoxEnablePcibus.Name = "checkBoxEnablePcibus";
            this.checkBoxEnablePcibus.TabIndex = 3;
            this.checkBoxEnablePcibus.Text = "checkBoxEnablePcibus";
            this.checkBoxEnablePcibus.CheckedChanged += new System.EventHandler(this.settings_CheckedChanged);
            // 
            // checkBoxEnableRepsys
            // 
            this.checkBoxEnableRepsys.Checked = true;
            this.checkBoxEnableRepsys.CheckedVarLink = null;
            this.checkBoxEnableRepsys.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnableRepsys.Location = new System.Drawing.Point(16, 40);
            this.checkBoxEnableRepsys.Name = "checkBoxEnableRepsys";
            this.checkBoxEnableRepsys.TabIndex = 2;
            this.checkBoxEnableRepsys.Text = "checkBoxEnableRepsys";
            this.checkBoxEnableRepsys.CheckedChanged += new System.EventHandler(this.settings_CheckedChanged);
            // 
            // checkBoxEnableKbus
            // 
            this.checkBoxEnableKbus.Checked = true;
            this.checkBoxEnableKbus.CheckedVarLink = null;
            this.checkBoxEnableKbus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnableKbus.Location = new System.Drawing.Point(128, 16);
            this.checkBoxEnableKbus.Name = "checkBoxEnableKbus";
            this.checkBoxEnableKbus.TabIndex = 1;
            this.checkBoxEnableKbus.Text = "checkBoxEnableKbus";
            this.checkBoxEnableKbus.CheckedChanged += new System.EventHandler(this.settings_CheckedChanged);
            // 
            // checkBoxEnableUos
            // 
            this.checkBoxEnableUos.Checked = true;
            this.checkBoxEnableUos.CheckedVarLink = null;
            this.checkBoxEnableUos.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnableUos.Location = new System.Drawing.Point(16, 16);
            this.checkBoxEnableUos.Name = "checkBoxEnableUos";
            this.checkBoxEnableUos.TabIndex = 0;
            this.checkBoxEnableUos.Text = "checkBoxEnableUos";
            this.checkBoxEnableUos.CheckedChanged += new System.EventHandler(this.settings_CheckedChanged);
            // 
            // checkBoxAutoScrollCheckbox
            // 
            this.checkBoxAutoScrollCheckbox.Checked = true;
            this.checkBoxAutoScrollCheckbox.CheckedVarLink = null;
            this.checkBoxAutoScrollCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoScrollCheckbox.Location = new System.Drawing.Point(16, 24);
            this.checkBoxAutoScrollCheckbox.Name = "checkBoxAutoScrollCheckbox";
            this.checkBoxAutoScrollCheckbox.Size = new System.Drawing.Size(232, 24);
            this.checkBoxAutoScrollCheckbox.TabIndex = 2;
            this.checkBoxAutoScrollCheckbox.Text = "checkBoxAutoScrollCheckbox";
            // 
            // messageView
            // 
            this.messageView.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.messageView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                    this.columnType,
                    this.columnDate,
                    this.columnMessage});
            this.messageView.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.messageView.FullRowSelect = true;
            this.messageView.Location = new System.Drawing.Point(272, 8);
            this.messageView.MultiSelect = false;
            this.messageView.Name = "messageView";
            this.messageView.Size = new System.Drawing.Size(568, 184);
            this.messageView.TabIndex = 1;
            this.messageView.View = System.Windows.Forms.View.Details;
            this.messageView.Layout += new System.Windows.Forms.LayoutEventHandler(this.messageView_Layout);
            // 
            // columnType
            // 
            this.columnType.Text = "columnType";
            this.columnType.Width = 62;
            // 
            // columnDate
            // 
            this.columnDate.Text = "columnDate";
            this.columnDate.Width = 173;
            // 
            // columnMessage
            // 
            this.columnMessage.Text = "columnMessage";
            this.columnMessage.Width = 300;
            // 
            // MessagesTabPage
            // 
            this.Controls.Add(this.messageView);
            this.Controls.Add(this.groupBoxConfiguration);
            this.Name = "MessagesTabPage";
            this.Size = new System.Drawing.Size(848, 200);
            this.groupBoxConfiguration.ResumeLayout(false);
            this.groupBoxFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        public bool IsValid()
        {
            return true;
        }

        private void settings_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateMessageList();
        }

        private void messageView_Layout(object sender, LayoutEventArgs e)
        {
            // A width of -2 makes WinForms size the last column to fill the list's remaining
            // width. It is reapplied on every layout so the column follows resizing.
            if (this.messageView.Columns.Count > 0)
                this.messageView.Columns[this.messageView.Columns.Count - 1].Width = -2;
        }

        private void OnlineStatus_ValueChanged(object sender, EventArgs e)
        {
            if (Params.Drives.Device.Status.Online.Value)
            {
                // Going online clears both the view and the history before connecting, so only
                // messages from the new session are kept.
                this.messageView.Items.Clear();
                this.messages.Clear();
                long ipAddress = Params.InterfaceSettings.IpAddress.Value;
                // The numeric address from the interface settings is formatted through the SDK's
                // format provider into the host string handed to Connect.
                string ipAddressString = String.Format(Zallevia.EditorSDK.Data.VariantFormat.DefaultFormat, "{0:IP}", ipAddress); 
                // Connect does nothing while a thread object is still stored, even a finished one.
                // Only Disconnect clears it, which happens when the status goes offline.
                this.messageReceiver.Connect(ipAddressString);
            }
            else 
                this.messageReceiver.Disconnect();
        }

        private void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            SetListHeaders();
        }

        #region MessageReceiver class

        /// <summary>
        /// Connects asynchronously to a TraceServer on a device and forwards messages.
        /// </summary>
        private class MessageReceiver
        {
            #region Private data
            
            /// <summary>
            /// Set by Connect and cleared by Disconnect; non-null means a receive loop was started
            /// and not yet torn down.
            /// </summary>
            private Thread receiverThread;
            private bool shouldAbort;
            private string ipAddress;
            private Zallevia.EditorSDK.Translation.TranslationTable translationTable;

            #endregion

            #region Notifications
            public delegate void NewMessageDelegate(TraceServerMessage[] messages);
            public event NewMessageDelegate NewMessage;
            #endregion

            /// <summary>
            /// Written by the UI thread in Disconnect and read by the receiver loop; the lock keeps
            /// each access consistent between the two threads.
            /// </summary>
            private bool ShouldAbort
            {
                get
                {
                    lock (this)
                    {
                        return this.shouldAbort;
                    }
                }
                set
                {
                    lock (this)
                    {
                        this.shouldAbort = value;
                    }
                }
            }

            public Zallevia.EditorSDK.Translation.TranslationTable TranslationTable
            {
                get
                {
                    return this.translationTable;
                }
                set
                {
                    this.translationTable = value;
                }
            }

            public void Connect(string ipAddress)
            {
                if (this.receiverThread == null)
                {
                    this.ipAddress = ipAddress;
                    this.receiverThread = new Thread(new ThreadStart(ReceiveMessages));
                    this.receiverThread.IsBackground = true;
                    this.receiverThread.Start();
                }
            }

            public void Disconnect()
            {
                // Shuts the thread down in order: set the flag so the loop exits at its next
                // check, and interrupt to wake a Thread.Sleep. It then waits up to 1000 ms, aborts
                // a thread still blocked (for example in Connect or Read), and waits without limit
                // until it ends. The flag is reset only after the thread is gone, so the next
                // Connect starts clear.
                if (this.receiverThread != null && this.receiverThread.IsAlive)
                {
                    this.ShouldAbort = true;
                    this.receiverThread.Interrupt();
                    
                    if (!this.receiverThread.Join(1000))
                        this.receiverThread.Abort();
                    
                    this.receiverThread.Join();                   
                    this.ShouldAbort = false;
                }
                this.receiverThread = null;
            }

            /// <summary>
            /// Must be called on different thread
            /// </summary>
            private void ReceiveMessages()
            {
                try
                {
                    TcpClient client = null;
                    NetworkStream dataStream = null;
                    try
                    {
                        // The first line shown is the translated connecting text with the address
                        // filled into its placeholder.
                        TraceServerMessage header = new TraceServerMessage();
                        header.Text = String.Format(CultureInfo.InvariantCulture,
                            this.translationTable.Translate("MessageTabPageOutputConnecting"), this.ipAddress);
                        PublishMessages(new TraceServerMessage[] {header});

                        client = new TcpClient();
                        // Connects to TCP port 4001 on the device. The abort check right after
                        // covers a Disconnect that arrived while Connect was blocked.
                        client.Connect(this.ipAddress, 4001);
                        if (this.ShouldAbort)
                            return;                                
                        dataStream = client.GetStream();            
                        // A fixed ASCII string is written once before reading begins.
                        string clientAck = "f\n";
                        byte[] clientAckBuffer = Encoding.ASCII.GetBytes(clientAck);
                        dataStream.Write(clientAckBuffer, 0, clientAckBuffer.Length);
                        dataStream.Flush();
                        
                        // Holds an incomplete trailing line from the previous read so it is joined
                        // with the next chunk.
                        string leftOverBuffer = String.Empty;
                        while (!ShouldAbort)
                        {
                            // A zero-timeout Poll also reports readable after the peer has closed,
                            // which makes Read return 0. When nothing is readable, the loop sleeps
                            // 50 ms instead of spinning.
                            if (dataStream.DataAvailable || client.Client.Poll(0, SelectMode.SelectRead))
                            {
                                Byte[] buffer = new Byte[4096];
                                Int32 bytesRead = dataStream.Read(buffer, 0, buffer.Length);
                                // Zero bytes means the peer closed the connection; the general
                                // catch below reports this IOException as a lost connection.
                                if (bytesRead == 0)
                                    throw new System.IO.IOException();
                                string stringBuffer = leftOverBuffer + Encoding.ASCII.GetString(buffer, 0, bytesRead);
                                // Example: leftover "ab" plus chunk "c\nd\ne" gives "abc\nd\ne",
                                // split into "abc", "d" and "e". The first two are parsed now and
                                // "e" waits for the next read. A chunk ending in "\n" leaves an
                                // empty last element, so nothing is carried over.
                                string[] lines = stringBuffer.Split('\n');

                                ArrayList messageArrayList = new ArrayList();
                                for (int i = 0; i < lines.Length - 1; ++i)
                                {
                                    string line = lines[i].Trim();
                                    messageArrayList.Add(TraceServerMessage.Parse(line));
                                }

                                if (lines[lines.Length - 1].EndsWith("\n"))
                                {
                                    string line = lines[lines.Length - 1].Trim();
                                    messageArrayList.Add(TraceServerMessage.Parse(line));
                                }
                                else
                                    leftOverBuffer = lines[lines.Length - 1];

                                // A read that completes no line publishes nothing.
                                if (messageArrayList.Count > 0)
                                    PublishMessages((TraceServerMessage[]) messageArrayList.ToArray(typeof(TraceServerMessage)));
                            }
                            else
                                Thread.Sleep(50);
                        }
                    }
                    catch (SocketException)
                    {
                        // Couldn't connect
                        TraceServerMessage message = new TraceServerMessage();
                        message.Text = this.translationTable.Translate("MessageTabPageOutputCouldNotConnect");
                        PublishMessages(new TraceServerMessage[] {message});
                        // A SocketException, such as one from client.Connect, ends the thread
                        // after one translated message; the finally block still closes whatever
                        // was opened.
                        return;
                    }
                    catch (Exception e)
                    {
                        // An abort is rethrown to reach the outer handler that reports
                        // termination. An interrupt from Disconnect during Sleep ends the thread
                        // quietly.
                        if (e is ThreadAbortException)
                            throw e;
                        if (e is ThreadInterruptedException)
                            return;

                        // Any other failure, including the IOException from a zero-byte read,
                        // publishes a five-line banner: a blank line, a rule, two translated lines
                        // and a rule.
                        TraceServerMessage[] lostMessages = new TraceServerMessage[5];
                        for (int i = 0; i < lostMessages.Length; ++i)
                            lostMessages[i] = new TraceServerMessage();

                        // Connection lost
                        lostMessages[0].Text = String.Empty;
                        lostMessages[1].Text = "+++++++++++++++++++++++++++++++++++++++++++";
                        lostMessages[2].Text = this.translationTable.Translate("MessageTabPageOutputConnectionLostPart1");
                        lostMessages[3].Text = this.translationTable.Translate("MessageTabPageOutputConnectionLostPart2");
                        lostMessages[4].Text = "+++++++++++++++++++++++++++++++++++++++++++";
                        PublishMessages(lostMessages);
                    }
                    finally
                    {
                        // Runs on every exit path, including the early return after a requested
                        // abort, so the stream and socket are closed each time.
                        if (dataStream != null)
                            dataStream.Close(); 
                        if (client != null)
                            client.Close();
                    }
                }
                catch (ThreadAbortException)
                {
                    // Reached when Disconnect had to call Abort. The message is published, and
                    // ResetAbort lets the thread end normally instead of the abort being raised
                    // again at the end of this handler.
                    TraceServerMessage message = new TraceServerMessage();
                    message.Text = this.translationTable.Translate("MessageTabPageOutputConnectionTerminated");
                    PublishMessages(new TraceServerMessage[] {message});
                    Thread.ResetAbort();
                }
            }

            private void PublishMessages(TraceServerMessage[] messageArray)
            {
                // Raised on the receiver thread; subscribers must move to the UI thread
                // themselves, as messageReceiver_NewMessage does.
                if (this.NewMessage != null)
                    this.NewMessage(messageArray);
            }
        }       
        #endregion

        /// <summary>
        /// One line of trace output split into type, timestamp and text. Type and Date stay null
        /// for status messages built in code and for lines that do not match.
        /// </summary>
        private class TraceServerMessage
        {
            public string Type;
            public string Date;
            public string Text;

            /// <summary>
            /// Expects a word, whitespace, a timestamp of date, time and fractional seconds, then
            /// "| " followed by the text. ExplicitCapture keeps only the named groups, and
            /// Singleline lets the text contain any character.
            /// </summary>
            private static Regex messageExpression = new Regex(
                @"^(?<Type>\w+)\s+(?<Date>\d{4}-\d{2}-\d{2}\ \d{2}:\d{2}:\d{2}\.\d+)\|\ (?<Text>.+)$",
                RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);

            public static TraceServerMessage Parse(string messageString)
            {
                TraceServerMessage message = new TraceServerMessage();
                
                Match match = messageExpression.Match(messageString);
                if (match.Success)
                {
                    message.Type = match.Groups["Type"].Value;
                    message.Date = match.Groups["Date"].Value;
                    message.Text = match.Groups["Text"].Value;
                }
                else
                {
                    // An unmatched line keeps its full trimmed text so nothing is dropped; the
                    // view files it under the other category.
                    message.Text = messageString;
                }

                return message;
            }
        }
    }
}
