// The CMMO-ST and EMCA GUI managers put it in an output tab that is shown while an FHPP profile is active. It shows the
// device state (as the terminal page does) and beside it the words of the FHPP+ monitor response
// (Runtime.FHPPPlusMonitorDataResponse) as the plug-in reads them.
using System;
using System.Globalization;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages
{
    /// <summary>The FHPP+ monitor: the device state and the monitor words of the FHPP+ data.</summary>
    public class FhppMonitorOnlinePage : DeviceStatusOnlinePage
    {
        private readonly ListBox monitorList = new ListBox { Location = new System.Drawing.Point(385, 0), Size = new System.Drawing.Size(333, 216), Name = "monitorList" };

        public FhppMonitorOnlinePage()
        {
            this.HelpInfo.HelpFile = "OnlinePageFhppMonitor";
            this.Controls.Add(monitorList);
        }

        protected override void InitSP()
        {
            base.InitSP();
            foreach (IntVar word in Params.CmmoBase.Runtime.FHPPPlusMonitorDataResponse)
            {
                word.ValueChanged += MonitorWord_ValueChanged;
            }
            ShowMonitorWords();
        }

        private void MonitorWord_ValueChanged(object sender, EventArgs e)
        {
            ShowMonitorWords();
        }

        /// <summary>Lists the monitor words (hexadecimal, in their order in the response).</summary>
        private void ShowMonitorWords()
        {
            monitorList.BeginUpdate();
            monitorList.Items.Clear();
            foreach (IntVar word in Params.CmmoBase.Runtime.FHPPPlusMonitorDataResponse)
            {
                monitorList.Items.Add(word.Value.ToString("X8", CultureInfo.InvariantCulture));
            }
            monitorList.EndUpdate();
        }
    }
}
