/*
 * Shows a question-style dialog that lists modules, each with a Status flag read live from its
 * process-data channel. Initialize copies the given entries and subscribes each one to its
 * channel's PropertyChanged. Closing through CloseCommand ends the dialog and then unsubscribes
 * every entry again. Each entry recomputes Status from bit 4 of the first input byte and raises a
 * notification only when that bit changes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base.CustomEventArgs;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Base;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.SuiteUI.Contract.Dialog;
using SharpCompress;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.Dialog
{
    internal class VacuumSaveInfoCustomDialogViewModel : DialogViewModelBase
    {
        public override string Title => LocalizedTexts.CPX_AP_Ctrls_Terminal_Force_Multiple_InfoDlg_Title;

        public override DialogIcon Icon => DialogIcon.Question;
        public override DialogStyle DialogStyle => DialogStyle.Default;

        public ObservableCollection<ModuleDialogModelEntry> ModuleList { get; private set; }

        public RelayCommand CloseCommand { get; }

        public VacuumSaveInfoCustomDialogViewModel()
        {
            // Closing ends the dialog with the result value 0 and goes through the override below,
            // so the listeners are removed as well.
            CloseCommand = new RelayCommand(o => InvokeFinished(new ObjectEventArgs(0)));
        }

        /// <summary>
        /// Must run before the dialog closes, because InvokeFinished iterates ModuleList, which
        /// stays null until this method is called.
        /// </summary>
        public void Initialize(IEnumerable<ModuleDialogModelEntry> moduleList)
        {
            ModuleList = new ObservableCollection<ModuleDialogModelEntry>(moduleList);
            // Each entry is subscribed after the collection is built, so the same entries are
            // later unsubscribed in InvokeFinished.
            ModuleList.ForEach(module => module.AddChannelChangeListener());
        }

        protected override void InvokeFinished(ObjectEventArgs e)
        {
            base.InvokeFinished(e);
            // Unsubscribing stops channel updates from reaching entries that outlive the dialog.
            ModuleList.ForEach(module => module.RemoveChannelListener());
        }

        internal class ModuleDialogModelEntry : INotifyPropertyChanged
        {
            public ushort? ApAddress { get; set; }

            public string ModuleName { get; set; }

            public IProcessDataChannel Channel { get; }

            /// <summary>
            /// Holds bit 4 of the first ValueIn byte and is refreshed by UpdateStatusBit.
            /// </summary>
            public bool Status { get; set; }

            public ModuleDialogModelEntry(ushort? apAddress, string moduleName, IProcessDataChannel channel)
            {
                ApAddress = apAddress;
                ModuleName = moduleName;
                Channel = channel;
                // Sets the starting Status as soon as the entry is built, before any listener is
                // attached.
                UpdateStatusBit();
            }

            public void AddChannelChangeListener()
            {
                ((INotifyPropertyChanged)Channel).PropertyChanged += OnChannelPropertyCHanged;
            }

            public void RemoveChannelListener()
            {
                ((INotifyPropertyChanged)Channel).PropertyChanged -= OnChannelPropertyCHanged;
            }

            /// <summary>
            /// Any property change on the channel triggers a re-read, whatever the property name.
            /// </summary>
            private void OnChannelPropertyCHanged(object sender, PropertyChangedEventArgs args)
            {
                UpdateStatusBit();
            }

            private void UpdateStatusBit()
            {
                // With no channel or no input data, Status keeps its last value.
                var valueIn = Channel?.ValueIn;
                if (valueIn == null)
                    return;
                var localByte1 = valueIn[0];
                // BitArray orders bits least-significant first, so index 4 is the bit with mask
                // 0x10. For example, a first byte of 0x13 (binary 00010011) gives true.
                var bitArray = new BitArray(new byte[] { localByte1 });
                // Skipping an unchanged value avoids redundant notifications on every channel
                // update.
                if (Status == bitArray[4])
                    return;
                Status = bitArray[4];
                OnPropertyChanged(nameof(Status));
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
