using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.EditorSDK;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Protocol.Multicast.Packet.Generic;
using Zallevia.Scan.ServiceProviderCommands;

namespace Zallevia.Scan.Diagnose
{
    /// <summary>
    /// Model of the diagnosis dialog of one device: the diagnosis details read from the device as a message list
    /// (a message gone inactive merged into the one it names). Clearing in the dialog clears the device's diagnosis
    /// buffer through the container command ActionDiagnoseClear and empties the list.
    /// </summary>
    public class DiagnoseManager : IDiagnoseManager
    {
        private readonly IEditorServiceProvider serviceProvider;
        private DiagnoseMessageList messageList;

        public DiagnoseManager(IEditorServiceProvider serviceProvider, ScanInformationVar scanInformationVar, IEnumerable<DiagnosisDetailResponse> details)
        {
            this.serviceProvider = serviceProvider;
            ScanInformationVar = scanInformationVar;
            messageList = new DiagnoseMessageList();
            if (details != null)
                foreach (DiagnosisDetailResponse detail in details)
                    messageList.Add(new DiagnoseMessage(detail));
            Text = scanInformationVar != null ? scanInformationVar.DeviceName : string.Empty;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ScanInformationVar ScanInformationVar { get; private set; }

        public IDiagnoseGui View { get; private set; }

        IView IModel.View
        {
            get { return View; }
        }

        public string Text { get; private set; }

        public DiagnoseMessageList MessageList
        {
            get { return messageList; }
        }

        public void ClearMessageList()
        {
            messageList = new DiagnoseMessageList();
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("MessageList"));
        }

        /// <summary>
        /// Opens the diagnosis dialog (view "DiagnosisDialog") modally over the active window.
        /// </summary>
        public DialogViewResult ShowDialog()
        {
            View = (IDiagnoseGui)SystemInstances.ViewFactory.Create("DiagnosisDialog", this);
            View.ServiceProvider = serviceProvider;
            View.OnClearDiagnose += ViewOnClearDiagnose;
            try
            {
                return View.ShowDialog(SystemInstances.ViewInfo.ActiveWindow);
            }
            finally
            {
                View.OnClearDiagnose -= ViewOnClearDiagnose;
                View.Dispose();
                View = null;
            }
        }

        private void ViewOnClearDiagnose(object sender, EventArgs e)
        {
            if (serviceProvider == null || ScanInformationVar == null)
                return;
            serviceProvider.SendCommand(
                Enum.GetName(typeof(ScanHandlerContainer.ServiceProviderCommand), ScanHandlerContainer.ServiceProviderCommand.ActionDiagnoseClear),
                new Zallevia.EditorSDK.CommandEventArgs(new CommandParameterScanInfoVariableList(new List<ScanInformationVar> { ScanInformationVar }, false)));
        }
    }
}
