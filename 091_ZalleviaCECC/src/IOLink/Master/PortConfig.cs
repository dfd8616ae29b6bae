/*
 * Edits one port's settings and converts them to and from the string forms kept in host
 * parameters. Getters turn control state into strings such as "0", "TRUE" or a quoted serial, and
 * setters parse those strings back. Parameter server data is kept raw in the text box's Tag, while
 * the box itself shows a checksum summary or "-". Changes to the serial, validation, autoswitch
 * and server controls raise AnyValueChanged, whether they come from the user or from the setters.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Messages;
using _3S.CoDeSys.Core.Workspace;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.Core.SystemInterfaces;
using _3S.CoDeSys.Core.SettingsStore;
using _3S.CoDeSys.Core.SettingsStore.Attributes;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.PlcLogicObject;
using _3S.CoDeSys.VisualObject;
using _3S.CoDeSys.VariableDeclarationEditor;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;
using Zallevia.CECC.IOLink.Master.Messages;

namespace Zallevia.CECC.IOLink.Master
{
    public partial class PortConfig : UserControl
    {
        #region eventhandlers and event

        public delegate void AnyValueChangedHandler(object sender, EventArgs e);

        #endregion

        /// <summary>
        /// Removes the stored data before unchecking, which sets Tag to null and the box to "-".
        /// </summary>
        private void clearButton_Click(object sender, EventArgs e)
        {
            SetParameterServerDataValue("");
            chkbxParameterServer.Checked = false;
            anyValueChanged(sender, e);
        }
        /// <summary>
        /// Example: "[0 ,1 ,171 ,205 ,18 ,52 ,9]" splits into pieces with spaces, which int.Parse
        /// accepts, and elements 2 to 5 become "Checksum (AB CD 12 34)". Fewer than six elements or
        /// a piece that is not a number gives "-".
        /// </summary>
        private string ExtractChecksum(string p)
        {
            try
            {
                string[] arr = p.Trim("[]".ToCharArray()).Split(",".ToCharArray(), 7, StringSplitOptions.RemoveEmptyEntries);
                return string.Format("Checksum ({0:X2} {1:X2} {2:X2} {3:X2})", int.Parse(arr[2]), int.Parse(arr[3]), int.Parse(arr[4]), int.Parse(arr[5]));
            }
            catch (Exception)
            {
                return "-";
            }

        }

        public event AnyValueChangedHandler AnyValueChanged;

        public int Port { get; set; }

        /// <summary>
        /// port is 1-based, and the caption adds 11 to it, so port 1 reads "Port 1 (X 12)".
        /// Selecting index 0 gives a defined validation value before any load.
        /// </summary>
        public PortConfig(int port)
        {
            InitializeComponent();
            this.Port = port;
            this.groupBox1.Text = string.Format("Port {0} (X {1})", port, 11 + port);
            this.cmbbxValidation.SelectedIndex = 0;
        }

        /// <summary>
        /// Public so EditorPage can raise the event after it fills in data returned by the device.
        /// </summary>
        public void anyValueChanged(object sender, EventArgs e)
        {
            if (AnyValueChanged != null)
            {
                AnyValueChanged.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Returns the selected index as text, for example "2", which SetValidation parses back.
        /// </summary>
        internal string GetValidation()
        {
            return cmbbxValidation.SelectedIndex.ToString();
        }

        internal string GetAutoswitchValue()
        {
            if (chkbxAutoswitch.Checked)
            {
                return "TRUE";
            }
            else
            {
                return "FALSE";
            }
        }

        internal string GetValidationSerial()
        {
            return string.Format("'{0}'", txtboxSerial.Text);
        }

        internal string GetParameterServerValue()
        {
            if (chkbxParameterServer.Checked)
            {
                return "TRUE";
            }
            else
            {
                return "FALSE";
            }
        }

        /// <summary>
        /// Returns the raw bracketed byte text, or "" when none is stored.
        /// </summary>
        internal string GetParameterServerDataValue()
        {
            if (txtboxParameterServer.Tag != null)
            {
                return (string)txtboxParameterServer.Tag;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Only the exact text "TRUE" checks the box. Anything else, including "true", unchecks it.
        /// </summary>
        internal void SetAutoswitchValue(string p)
        {
            chkbxAutoswitch.Checked = p == "TRUE";
        }

        /// <summary>
        /// With trim, the first and last characters are dropped. A string of length 0 or 1 leaves
        /// the box unchanged.
        /// </summary>
        internal void SetValidationSerial(string p, bool trim)
        {
            if (trim)
            {
                if (p.Length > 1)
                {
                    txtboxSerial.Text = p.Substring(1, p.Length - 2);
                }
            }
            else
            {
                txtboxSerial.Text = p;
            }
        }

        /// <summary>
        /// Text that is not a number, or an index outside the three items, leaves the current
        /// selection as it was.
        /// </summary>
        internal void SetValidation(string p)
        {
            try
            {
                cmbbxValidation.SelectedIndex = int.Parse(p);
            }
            catch
            {

            }

        }

        internal void SetParameterServerValue(string p)
        {
            chkbxParameterServer.Checked = p == "TRUE";
        }

        /// <summary>
        /// Strings of 12 characters or fewer count as no data. For example, "[1 ,2 ,3]" has 9
        /// characters, so the box shows "-" and Tag is cleared.
        /// </summary>
        internal void SetParameterServerDataValue(string p)
        {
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

        /// <summary>
        /// Checking is refused while no data is stored. The uncheck runs this handler again, so the
        /// event is raised once for each change.
        /// </summary>
        private void chkbxParameterServer_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbxParameterServer.Checked && txtboxParameterServer.Tag == null)
            {
                MessageBox.Show(SystemInstances.Engine.ResourceManager.GetString(typeof(Zallevia.CECC.IO_Link.Master.Strings), "NoDownload"));
                chkbxParameterServer.Checked = false;
            }
            anyValueChanged(sender, e);
        }
    }
}
