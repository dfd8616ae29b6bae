/*
 * Backs a dialog listing pending firmware updates. It exposes the rows as an observable collection
 * and offers OK and Cancel commands. Each command records Yes or No in Result and then asks the
 * ICustomDialog to close, so code reading Result after the close sees the choice. Result keeps its
 * default value if the dialog closes without either command.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Zallevia.DialogService;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.ToolSuite.SDK;
using Zallevia.Theme.Infrastructure;
using DialogResult = Zallevia.SuiteUI.Contract.Dialog.DialogResult;
using ICustomDialog = Zallevia.SuiteUI.Contract.Dialog.ICustomDialog;

namespace Zallevia.FunctionTool.DeviceServices.ViewModels
{
    public class TopologyFirmwareUpdateViewModel : BindableBase
    {
        public ObservableCollection<FirmwareUpdateInfoViewModel> Infos { get; } =
            new ObservableCollection<FirmwareUpdateInfoViewModel>();

        public ICommand OkCommand { get; }

        public ICommand CancelCommand { get; }

        public DialogResult Result { get; private set; }

        public TopologyFirmwareUpdateViewModel(ICustomDialog customDialog)
        {
            // The command parameter is ignored; Result must be set before FireClosingRequired so
            // closing handlers can read it.
            OkCommand = new RelayCommand(o =>
                                         {
                                             Result = DialogResult.Yes;
                                             customDialog.FireClosingRequired();
                                         });

            CancelCommand = new RelayCommand(o =>
                                             {
                                                 Result = DialogResult.No;
                                                 customDialog.FireClosingRequired();
                                             });
        }

        /// <summary>
        /// Chains to the command setup, then adds the given rows in order; the sequence goes
        /// through Safe() before enumeration.
        /// </summary>
        public TopologyFirmwareUpdateViewModel(ICustomDialog customDialog, IEnumerable<FirmwareUpdateInfoViewModel> infos)
            : this(customDialog)
        {
            foreach (var info in infos.Safe())
            {
                Infos.Add(info);
            }
        }
    }
}
