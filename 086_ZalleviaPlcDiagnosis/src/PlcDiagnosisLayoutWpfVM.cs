using System;
using System.IO;
using System.Windows.Input;

namespace Zallevia.PlcDiagnosis
{
    public class PlcDiagnosisLayoutWpfVM : ViewModelBase
    {
        /// <summary>
        /// Command variable that corresponds to public property UpdateCommand.
        /// </summary>
        private RelayCommand _UpdateCommand;

        /// <summary>
        /// Describes whether Cpx Control plugin is used or not.
        /// </summary>
        public bool HasCpxControl { get; internal set; }

        /// <summary>
        /// Null if CPX Control is not available.
        /// </summary>
        public CpxControlContainerVM CpxControlVM { get; internal set; }

        public PlcDiagnosisVM PlcDiagnosisVM { get; internal set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cpxControlVM">Null if Cpx Control not used or not available</param>
        /// <param name="plcDiagnosisVM"></param>
        public PlcDiagnosisLayoutWpfVM(CpxControlContainerVM cpxControlVM, PlcDiagnosisVM plcDiagnosisVM)
        {
            HasCpxControl = (cpxControlVM != null);
            CpxControlVM = cpxControlVM;
            PlcDiagnosisVM = plcDiagnosisVM;
        }

        /// <summary>
        /// This Command triggers Update.
        /// </summary>
        public ICommand UpdateCommand
        {
            get
            {
                if (_UpdateCommand == null)
                {
                    _UpdateCommand = new RelayCommand(p => UpdateCommandExecute(p), null);
                }

                return _UpdateCommand;
            }
        }

        /// <summary>
        /// Method associated with UpdateCommand.
        /// </summary>
        private void UpdateCommandExecute(object context)
        {
            PlcDiagnosisVM.Update();
            if (CpxControlVM != null)
                CpxControlVM.Update();
        }

        /// <summary>
        /// Export to csv file
        /// </summary>
        /// <param name="path"></param>
        public void Export(string path)
        {
            string exportString = "";
            if (CpxControlVM != null)
            {
                exportString += CpxControlVM.Export();
                exportString += Environment.NewLine;
            }
            exportString += PlcDiagnosisVM.Export();
            using (StreamWriter file = new StreamWriter(path))
            {
                file.Write(exportString);
            }
        }
    }
}
