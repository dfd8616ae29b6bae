/*
 * Hosts one settings panel per port inside a device editor page, with up to eight selector buttons
 * that swap which port's PortConfig fills the panel. LoadParams copies five host parameters per
 * port into the PortConfig controls, and Save writes them back, at parameter IDs offset by the
 * zero-based port index. Each port's read and store buttons start asynchronous requests through
 * ServiceHandler with the port number minus one. Their callbacks put the returned data into the
 * port that asked and raise that port's change event. While ServiceHandler is null those clicks do
 * nothing.
 */
using System;
using System.Drawing;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using _3S.CoDeSys.Core.Messages;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.Core.SettingsStore;
using _3S.CoDeSys.Core.SettingsStore.Attributes;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.SystemInterfaces;
using _3S.CoDeSys.Core.Workspace;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;
using _3S.CoDeSys.PlcLogicObject;
using _3S.CoDeSys.VariableDeclarationEditor;
using _3S.CoDeSys.VisualObject;
using Timer = System.Timers.Timer;
using Zallevia.CECC.IOLink.Master.Messages;

namespace Zallevia.CECC.IOLink.Master
{
    public partial class EditorPage : UserControl, IEditorPage, IEditorPageAppearance
    {
        /// <summary>
        /// Number of ports shown on this page. It is fixed at construction and is the loop bound
        /// everywhere in place of Buttons.Length.
        /// </summary>
        private int NUMBER_OF_PORTS;

        /// <summary>
        /// Selector buttons in a fixed order, so a button's array index equals its port's index in
        /// Ports. Buttons beyond the port count are hidden.
        /// </summary>
        private Button[] Buttons;
        public PortConfig[] Ports;

        public IOLinkServiceHandler ServiceHandler
        {
            get;
            set;
        }
        /// <summary>
        /// The store callback receives no sender, so the target port is remembered here between the
        /// click and storeCallback.
        /// </summary>
        private PortConfig storeConfig;
        /// <summary>
        /// numberOfPorts must be 1 to 8. Buttons holds eight entries, and the closing call selects
        /// Buttons[0], which needs Ports[0] to exist. Each PortConfig gets a 1-based port number,
        /// so index 0 becomes port 1.
        /// </summary>
        public EditorPage(int numberOfPorts)
        {
            NUMBER_OF_PORTS = numberOfPorts;
            InitializeComponent();
            Buttons = new Button[] { bPort1, bPort2, bPort3, bPort4, bPort5, bPort6, bPort7, bPort8 };

            Ports = new PortConfig[NUMBER_OF_PORTS];

            for (int i = 0; i < NUMBER_OF_PORTS; i++)
            {
                Buttons[i].Click += PortSelectionButton_Click;
                Ports[i] = new PortConfig(i + 1);
                Ports[i].readButton.Click += readSerialButton_Click;
                Ports[i].ParServStoreButton.Click += ParServStoreButton_Click;
            }

            for (int i = NUMBER_OF_PORTS; i < Buttons.Length; i++)
            {
                Buttons[i].Visible = false;
            }

            // Selects port 1 so the panel is filled right after construction. The handler does not
            // use its EventArgs, so null is passed.
            PortSelectionButton_Click(Buttons[0], null);
        }

        private void ParServStoreButton_Click(object sender, EventArgs e)
        {
            // The sender sits inside the PortConfig's group box, so the button's parent's parent
            // is the PortConfig. This depends on the designer layout of PortConfig.
            storeConfig = (PortConfig)((GroupBox)((Button)sender).Parent).Parent;
            var service = new ParServStoreService(storeCallback);

            if (ServiceHandler != null)
            {
                // The handler expects a zero-based port byte, so port 1 is sent as 0.
                ServiceHandler.Work(service, (byte)(storeConfig.Port - 1));
            }
        }

        /// <summary>
        /// A result of 0 means success. The bytes are stored as text such as "[1 ,2 ,3]", because
        /// ByteArrayToString trims the trailing " ," before closing the bracket. The port's change
        /// event is then raised so listeners see the new data.
        /// </summary>
        private void storeCallback(byte result, byte[] values)
        {
            if (result == 0)
            {
                storeConfig.SetParameterServerDataValue(ByteArrayToString(values));
                storeConfig.anyValueChanged(null, null);
            }
            else
            {
                MessageBox.Show(SystemInstances.Engine.ResourceManager.GetString(typeof(Zallevia.CECC.IO_Link.Master.Strings), "StoreFailed"));
            }
        }

        private void resetButton_Click(object sender, EventArgs e)
        {
            PortConfig sourceConfig = (PortConfig)((GroupBox)((Button)sender).Parent).Parent;
            var service = new ResetService(resetCallback);

            if (ServiceHandler != null)
            {
                ServiceHandler.Work(service, (byte)(sourceConfig.Port - 1));
            }
        }

        private void resetCallback(byte result, byte[] values)
        {
            MessageBox.Show(string.Format("Reset: {0}", result));
        }


        private void readSerialButton_Click(object sender, EventArgs e)
        {
            PortConfig sourceConfig = (PortConfig)((GroupBox)((Button)sender).Parent).Parent;
            // sourceConfig travels with the request and comes back as the callback's sender, so
            // the reply lands in the port that asked.
            var service = new ReadParameterService(0x15, 0, sourceConfig, parameterReadCallback);

            if (ServiceHandler != null)
            {
                ServiceHandler.Work(service, (byte)(sourceConfig.Port - 1));
            }
        }

        /// <summary>
        /// On ReadOk the bytes become ASCII text and go into the serial box without quote trimming,
        /// because device data has no surrounding quotes, unlike the stored parameter. Any other
        /// result posts an error message instead.
        /// </summary>
        private void parameterReadCallback(ParameterServiceResult result, object sender, byte[] values)
        {
            if (result == ParameterServiceResult.ReadOk)
            {
                PortConfig caller = (PortConfig)sender;
                caller.SetValidationSerial(encodeString(values), false);
                caller.anyValueChanged(null, null);
            }
            else
            {
                Messages.Message.PostMessage(_3S.CoDeSys.Core.Messages.Severity.Error, GetLocalizedString("FailedToReadSerial"));
            }
        }

        /// <summary>
        /// Any exception from the conversion yields an empty string. One example is a null array,
        /// which the handler passes when the reply carried no bytes.
        /// </summary>
        string encodeString(byte[] arr)
        {
            try
            {
                return System.Text.Encoding.ASCII.GetString(arr);
            }
            catch
            {
                return "";
            }
        }



        #region Interface IEditorPage
        #region ### agreed functions ###
        public Control Control
        {
            get { return this; }
        }

        public Icon Icon
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the page name
        /// </summary>
        public String PageName
        {
            get { return "IO-Link Master"; }
        }

        /// <summary>
        /// Unique page identifier 
        /// </summary>
        public string PageIdentifier
        {
            get { return "IOLinkMasterPage"; }
        }

        /// <summary>
        /// The actions to be performed when the new configuration is saved.
        /// </summary>
        /// <param name="Connector">The IConnector to save.</param>
        public void Save(IConnector Connector)
        {
            // For port index i each value goes to base ID + i. The values are the strings the
            // getters produce, for example validation "1", serial "'ABC'" and the flags "TRUE" or
            // "FALSE".
            for (int index = 0; index < NUMBER_OF_PORTS; index++)
            {
                ((IDataElement)Connector.HostParameterSet.GetParameter(Constants.PARAM_ID_VALIDATION + index)).Value = Ports[index].GetValidation();
                ((IDataElement)Connector.HostParameterSet.GetParameter(Constants.PARAM_ID_VALIDATION_SERIAL + index)).Value = Ports[index].GetValidationSerial();
                ((IDataElement)Connector.HostParameterSet.GetParameter(Constants.PARAM_ID_AUTOSWITCH + index)).Value = Ports[index].GetAutoswitchValue();
                ((IDataElement)Connector.HostParameterSet.GetParameter(Constants.PARAM_ID_PARAMETERSERVER + index)).Value = Ports[index].GetParameterServerValue();
                ((IDataElement)Connector.HostParameterSet.GetParameter(Constants.PARAM_ID_PARAMETERSERVER_DATA + index)).Value = Ports[index].GetParameterServerDataValue();
            }
        }
        #endregion

        #region ### private functions ### 
        //init config from device
        internal void LoadParams(IConnector Connector)
        {
            // Reads the same IDs and offsets that Save writes.
            for (int index = 0; index < NUMBER_OF_PORTS; index++)
            {

                var param = Connector.HostParameterSet.GetParameter(Constants.PARAM_ID_VALIDATION + index);
                Ports[index].SetValidation(param.Value);

                param = Connector.HostParameterSet.GetParameter(Constants.PARAM_ID_VALIDATION_SERIAL + index);
                // true strips the surrounding quotes that Save added, so "'ABC'" becomes "ABC".
                Ports[index].SetValidationSerial(param.Value, true);

                param = Connector.HostParameterSet.GetParameter(Constants.PARAM_ID_AUTOSWITCH + index);
                Ports[index].SetAutoswitchValue(param.Value);

                // Server data must be loaded before the server flag. Checking the flag while no
                // data is stored shows the NoDownload message and unchecks it, so the reverse
                // order would drop a saved TRUE.
                param = Connector.HostParameterSet.GetParameter(Constants.PARAM_ID_PARAMETERSERVER_DATA + index);
                Ports[index].SetParameterServerDataValue(param.Value);

                param = Connector.HostParameterSet.GetParameter(Constants.PARAM_ID_PARAMETERSERVER + index);
                Ports[index].SetParameterServerValue(param.Value);
            }
        }

        /// <summary>
        /// Only the first NUMBER_OF_PORTS buttons are reset to white. The sender's index in Buttons
        /// picks which PortConfig is shown.
        /// </summary>
        private void PortSelectionButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < NUMBER_OF_PORTS; i++)
            {
                Buttons[i].BackColor = Color.FromArgb(255, 255, 255);
            }
            ((Button)sender).BackColor = Color.FromArgb(120, 185, 255);
            panel1.Controls.Clear();
            panel1.Controls.Add(Ports[Array.IndexOf(Buttons, sender)]);
        }

        #endregion
        private string GetLocalizedString(string key)
        {
            return SystemInstances.Engine.ResourceManager.GetString(typeof(Zallevia.CECC.IO_Link.Master.Strings), key);
        }
        #endregion

    }
}
