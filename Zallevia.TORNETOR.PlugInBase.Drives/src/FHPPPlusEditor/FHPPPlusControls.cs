// The EMCA's FHPP+ monitor page and FHPP+ editor page. The monitor list shows the objects of an FHPP+ message variable
// and their values; the editor lists the objects of the FHPP+ telegrams the plug-in sends and receives
// (Drives.FHPPPlusEditor) and whether the parameter channel may be switched.
using System.Globalization;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Forms
{
    /// <summary>The objects of an FHPP+ monitor message (its variable's full name in MessageVar) with their values.</summary>
    public class FHPPPlusMonitorListControl : Zallevia.EditorSDK.Forms.UserControl
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private string messageVar;
        private bool displayValuesInHex;

        public FHPPPlusMonitorListControl()
        {
            list.Columns.Add("PNU", 80);
            list.Columns.Add("Index", 60);
            list.Columns.Add("Value", 120);
            Controls.Add(list);
        }

        /// <summary>The full name of the FHPP+ monitor message variable shown.</summary>
        public string MessageVar
        {
            get { return messageVar; }
            set
            {
                messageVar = value;
                ShowMessage();
            }
        }

        /// <summary>Whether the values are shown hexadecimal (else decimal).</summary>
        public bool DisplayValuesInHex
        {
            get { return displayValuesInHex; }
            set
            {
                displayValuesInHex = value;
                ShowMessage();
            }
        }

        /// <summary>The rows shown: PNU, index and value of each object of the message.</summary>
        public ListView.ListViewItemCollection Rows
        {
            get { return list.Items; }
        }

        protected override void InitSP()
        {
            base.InitSP();
            ShowMessage();
        }

        private void ShowMessage()
        {
            list.Items.Clear();
            if (ServiceProvider == null || string.IsNullOrEmpty(messageVar)) return;
            var message = ServiceProvider.GlobalVariables.TryGetVariable(messageVar) as DrivesVarsT.IFHPPPlusMonitorMessageT;
            if (message == null) return;
            for (int i = 0; i < message.FHPPObjects.GetCount(); i++)
            {
                DrivesVarsT.IFHPPObjectT item = message.FHPPObjects[i];
                if (item.PNU.Value == 0) continue;
                int value = i < message.Values.GetCount() ? message.Values[i].Value : 0;
                list.Items.Add(new ListViewItem(new[]
                {
                    item.PNU.Value.ToString(CultureInfo.InvariantCulture),
                    item.Index.Value.ToString(CultureInfo.InvariantCulture),
                    displayValuesInHex ? "0x" + value.ToString("X8", CultureInfo.InvariantCulture) : value.ToString(CultureInfo.InvariantCulture)
                }));
            }
        }
    }

    /// <summary>The objects of the FHPP+ request and response telegrams (Drives.FHPPPlusEditor).</summary>
    public class FHPPPlusEditorControl : Zallevia.EditorSDK.Forms.UserControl
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly CheckBox parameterChannel = new CheckBox { Dock = DockStyle.Top, Text = "Parameter channel" };

        public FHPPPlusEditorControl()
        {
            list.Columns.Add("Telegram", 90);
            list.Columns.Add("PNU", 80);
            list.Columns.Add("Index", 60);
            Controls.Add(list);
            Controls.Add(parameterChannel);
            parameterChannel.CheckedChanged += (sender, e) =>
            {
                var vars = ServiceProvider != null ? ServiceProvider.GlobalVariables as IDrivesVarsT : null;
                if (vars != null) vars.Drives.FHPPPlusEditor.ParameterChannelUsed.Value = parameterChannel.Checked;
            };
        }

        /// <summary>Whether the parameter channel may be switched on or off.</summary>
        public bool ParameterChannelEditable
        {
            get { return parameterChannel.Enabled; }
            set { parameterChannel.Enabled = value; }
        }

        /// <summary>The help file of the editor.</summary>
        public string HelpFile { get; set; }

        protected override void InitSP()
        {
            base.InitSP();
            list.Items.Clear();
            var vars = ServiceProvider.GlobalVariables as IDrivesVarsT;
            if (vars == null) return;
            parameterChannel.Checked = vars.Drives.FHPPPlusEditor.ParameterChannelUsed.Value;
            AddObjects("Request", vars.Drives.FHPPPlusEditor.Request);
            AddObjects("Response", vars.Drives.FHPPPlusEditor.Response);
        }

        private void AddObjects(string telegram, DrivesVarsT.IFHPPPlusMessageT message)
        {
            for (int i = 0; i < message.FHPPObjects.GetCount(); i++)
            {
                DrivesVarsT.IFHPPObjectT item = message.FHPPObjects[i];
                if (item.PNU.Value == 0) continue;
                list.Items.Add(new ListViewItem(new[] { telegram, item.PNU.Value.ToString(CultureInfo.InvariantCulture), item.Index.Value.ToString(CultureInfo.InvariantCulture) }));
            }
        }
    }
}
