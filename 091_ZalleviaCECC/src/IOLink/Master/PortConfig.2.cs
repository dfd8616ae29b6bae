/*
 * Edits one port's settings in a Windows Forms control and converts them to and from strings: the
 * check boxes as TRUE/FALSE, the validation mode as its list index, and the serial number in
 * single quotes. Callers read values through the Get methods and restore them through the Set
 * methods. Edits to the serial box, the autoswitch box and the validation list raise
 * AnyValueChanged, as do parameter-server changes and clearing. Parameter-server data is kept in
 * the text box's Tag, while the box itself shows only a checksum.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Zallevia.CECC.IOLink.Master
{
    public partial class PortConfig : UserControl
    {
        public delegate void AnyValueChangedHandler(object sender, EventArgs e);
        public event AnyValueChangedHandler AnyValueChanged;
        public int Port{get; set;}

        public PortConfig(int port)
        {
            InitializeComponent();
            Port = port;
            // For port 1 the caption reads "Port 1 (X 12)".
            groupBox1.Text = String.Format("Port {0} (X {1})", port, 11 + port);
            cmbbxValidation.SelectedIndex = 0;
        }
        public void anyValueChanged(object sender, EventArgs e)
        {
            if (AnyValueChanged != null)
            {
                AnyValueChanged(sender, e);
            }
        }
        internal string GetValidation()
        {
            return cmbbxValidation.SelectedIndex.ToString();
        }

        internal string GetAutoswitchValue()
        {
            return chkbxAutoswitch.Checked?"TRUE":"FALSE";
        }
        internal string GetValidationSerial()
        {
            return String.Format("'{0}'", txtboxSerial.Text);
        }
        internal string GetParameterServerValue()
        {
            return chkbxParameterServer.Checked ? "TRUE" : "FALSE";
        }
        internal string GetParameterServerDataValue()
        {
            return txtboxParameterServer.Tag==null?"":(string)txtboxParameterServer.Tag;
        }

        internal void SetAutoswitchValue(string p)
        {
            chkbxAutoswitch.Checked = (p == "TRUE");
        }

        internal void SetValidationSerial(string p, bool trim)
        {
            if (trim)
            {
                if (p.Length > 1)
                {
                    // Strips the first and last characters, so a quoted 'ABC' becomes ABC; a value
                    // of one character or less leaves the box unchanged.
                    txtboxSerial.Text = p.Substring(1, p.Length - 2);
                }
            }
            else
            {
                txtboxSerial.Text = p;
            }
        }

        internal void SetValidation(string p)
        {
            try
            {
                // Non-numeric or out-of-range text throws and is swallowed, so the current
                // selection stays.
                cmbbxValidation.SelectedIndex = Int32.Parse(p);
            }
            catch
            {
            }
        }

        internal void SetParameterServerValue(string p)
        {
            chkbxParameterServer.Checked = (p == "TRUE");
        }

        internal void SetParameterServerDataValue(string p)
        {
            // Data of 12 characters or fewer counts as none: the Tag becomes null, so
            // GetParameterServerDataValue returns an empty string.
            if (p.Length > 12)
            {
                txtboxParameterServer.Text = ExtractChecksum(p);
                txtboxParameterServer.Tag = p;
            }
            else
            {
                txtboxParameterServer.Text = "-";
                txtboxParameterServer.Tag = null;
            }
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            SetParameterServerDataValue("");
            chkbxParameterServer.Checked = false;
            anyValueChanged(sender, e);
        }

        private string ExtractChecksum(string p)
        {
            try
            {
                string[] parts = p.Trim("[]".ToCharArray()).Split(",".ToCharArray(), 7, StringSplitOptions.RemoveEmptyEntries);
                // Fields 2 to 5 print as two-digit hex, so "[1,2,10,255,0,16,...]" gives "Checksum
                // (0A FF 00 10)"; fewer than six fields or a non-number give "-".
                return String.Format("Checksum ({0:X2} {1:X2} {2:X2} {3:X2})", Int32.Parse(parts[2]), Int32.Parse(parts[3]), Int32.Parse(parts[4]), Int32.Parse(parts[5]));
            }
            catch (Exception)
            {
                return "-";
            }
        }

        private void chkbxParameterServer_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbxParameterServer.Checked && txtboxParameterServer.Tag==null)
            {
                MessageBox.Show(global::_3S.CoDeSys.Core.SystemInstances.Engine.ResourceManager.GetString(typeof(global::Zallevia.CECC.IO_Link.Master.Strings), "NoDownload"));
                // Unchecking here raises CheckedChanged again, so AnyValueChanged fires twice when
                // a check is refused.
                chkbxParameterServer.Checked = false;
            }
            anyValueChanged(sender, e);
        }

    }
}
