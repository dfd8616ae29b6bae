using System;
using System.Collections.ObjectModel;
using System.Text;

namespace Zallevia.PlcDiagnosis
{
    /// <summary>
    /// The PLC's diagnosis detail messages, read through the <see cref="DiagnosisService"/>.
    /// </summary>
    public class PlcDiagnosisVM : ViewModelBase
    {
        private readonly DiagnosisService diagnosisService;

        public PlcDiagnosisVM(DiagnosisService diagnosisService)
        {
            this.diagnosisService = diagnosisService;
            Messages = new ObservableCollection<DiagDetailVM>();
        }

        public ObservableCollection<DiagDetailVM> Messages { get; private set; }

        /// <summary>
        /// Reads the messages again; false when the PLC could not be reached (the list stays).
        /// </summary>
        public bool Update()
        {
            var messages = diagnosisService.ReadMessages();
            if (messages == null)
                return false;
            Messages.Clear();
            foreach (DiagDetailVM message in messages)
                Messages.Add(message);
            FirePropertyChanged("Messages");
            return true;
        }

        /// <summary>
        /// The messages as lines of a CSV table with a header line.
        /// </summary>
        public string Export()
        {
            StringBuilder export = new StringBuilder("Index;Classification;Uptime;Application;Error number;Message" + Environment.NewLine);
            foreach (DiagDetailVM message in Messages)
            {
                export.AppendFormat("{0};{1};{2};{3};{4};{5}{6}", message.Index, message.Classification, message.Uptime,
                    message.Application, message.ErrorNumber, message.Message, Environment.NewLine);
            }
            return export.ToString();
        }
    }
}
