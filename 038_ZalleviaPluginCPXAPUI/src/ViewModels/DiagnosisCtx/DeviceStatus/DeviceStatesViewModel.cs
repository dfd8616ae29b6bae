/*
 * Keeps an observable list of diagnosis message view models in step with the active diagnoses of
 * this page's device. When the page is online, Initialize fetches the online device and reads its
 * diagnosis list. After that, DiagnosisChanged messages deliver lists for many devices, and the
 * code picks the entry for ApDevice. Each update goes through UpdateDiagnosis: a null list clears
 * the view and disposes its entries, while any other list goes to SetActiveErrorList, which merges
 * it into the view by diagnosis address. Going offline also clears the list and disposes its
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Engp.Methods.AP.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.Base;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.DeviceStatus
{
    public class DeviceStatesViewModel : DevicePageViewModelBase, INeedOnlineDeviceManager, INeedDeviceCommunicationCancellationToken
    {
        /// <summary>
        /// Backing field that stays null until the first non-null diagnosis list arrives;
        /// SetActiveErrorList uses that null to choose between creating the collection and merging
        /// into it.
        /// </summary>
        private ObservableCollection<DiagnosisMessageViewModel> _diagnosisMessageWrappers;

        #region Properties

        public ObservableCollection<DiagnosisMessageViewModel> DiagnosisMessageWrappers
        {
            get => this._diagnosisMessageWrappers;
            // Replacing the collection disposes every wrapper in the old one, so a caller must not
            // reuse old items. Assigning the same instance returns early, so wrappers still on
            // screen are not disposed.
            private set
            {
                if (this._diagnosisMessageWrappers == value)
                {
                    return;
                }

                if (this._diagnosisMessageWrappers != null)
                {
                    foreach (DiagnosisMessageViewModel item in this._diagnosisMessageWrappers)
                    {
                        item.Dispose();
                    }
                }

                this._diagnosisMessageWrappers = value;
                this.OnPropertyChanged(nameof(this.DiagnosisMessageWrappers));
            }
        }

        #endregion

        #region Base members

        protected override void RegisterMessenger(IMessenger messenger)
        {
            base.RegisterMessenger(messenger);
            // Calls the private overload, which subscribes through the Messenger property rather
            // than the messenger argument.
            RegisterMessenger();
        }

        protected override void DeregisterMessenger(IMessenger messenger)
        {
            base.DeregisterMessenger(messenger);
            DeregisterMessenger();
        }

        protected override void Initialize()
        {
            base.Initialize();

            if (IsOnline)
            {
                // An unsuccessful device lookup or diagnosis read leaves DiagnosisMessageWrappers
                // untouched; nothing is reported.
                IResult<IOnlineDevice> getOnlineDeviceResult = OnlineDeviceManager.Value.GetOnlineDeviceAsync(ApDevice.Value, GetCancellationToken()).ResultEx();

                if (getOnlineDeviceResult.Successful)
                {
                    IResult<IReadOnlyList<ApDiagnosis>> getDiagnosisResult = getOnlineDeviceResult.Data.GetDiagnosisAsync(GetCancellationToken()).ResultEx();

                    if (getDiagnosisResult != null && getDiagnosisResult.Successful)
                    {
                        this.UpdateDiagnosis(getDiagnosisResult.Data);
                    }
                }
            }
        }
        private void RegisterMessenger()
        {
            // If Messenger is null nothing is subscribed, and the list is filled only by
            // Initialize.
            Messenger?.Register<DataMessageArgs<IEnumerable<KeyValuePair<IApDevice, IReadOnlyList<ApDiagnosis>>>>>(
                MessageTypes.DiagnosisChanged, this.OnDiagnosisChanged);
        }

        private void DeregisterMessenger()
        {
            Messenger?.Deregister<DataMessageArgs<IEnumerable<KeyValuePair<IApDevice, IReadOnlyList<ApDiagnosis>>>>>(
                MessageTypes.DiagnosisChanged, this.OnDiagnosisChanged);
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
            base.OnlineStateChanged(onlineState);

            // The check reads IsOnline when the delegate runs on the main thread, not the
            // onlineState argument. The items are copied before Clear so they can be disposed
            // after they leave the bound collection.
            ApplicationDispatcher.InvokeAsyncOnMainThread(() =>
            {
                if (!IsOnline)
                {
                    var removed = DiagnosisMessageWrappers?.ToList();
                    DiagnosisMessageWrappers?.Clear();
                    removed?.ForEach(x => x?.Dispose());
                }

                return Task.CompletedTask;
            });
        }
        #endregion

        private void OnDiagnosisChanged(object sender, DataMessageArgs<IEnumerable<KeyValuePair<IApDevice, IReadOnlyList<ApDiagnosis>>>> args)
        {
            // A null args gives null data, which UpdateDiagnosis treats as "no diagnosis" and
            // clears the list.
            this.UpdateDiagnosis(args?.Data);
        }

        private void UpdateDiagnosis(IEnumerable<KeyValuePair<IApDevice, IReadOnlyList<ApDiagnosis>>> diagnosis)
        {
            // If no pair's key equals ApDevice.Value, FirstOrDefault returns a default pair whose
            // Value is null. A message that lists only other devices therefore clears this page's
            // list.
            var newVms = diagnosis?.FirstOrDefault(x => Equals(x.Key, ApDevice?.Value)).Value;
            this.UpdateDiagnosis(newVms);
        }

        private void UpdateDiagnosis(IReadOnlyList<ApDiagnosis> diagnosis)
        {
            // Clearing is posted asynchronously to the main thread, while a non-null list goes
            // straight to SetActiveErrorList on the calling thread.
            ApplicationDispatcher.InvokeAsyncOnMainThread(
                () =>
                {
                    if (diagnosis == null)
                    {
                        var removed = this.DiagnosisMessageWrappers?.ToList();
                        this.DiagnosisMessageWrappers?.Clear();
                        removed?.ForEach(x => x?.Dispose());
                    }

                    return Task.CompletedTask;
                });

            if (diagnosis != null)
            {
                this.SetActiveErrorList(diagnosis);
            }
        }

        private void SetActiveErrorList(IReadOnlyList<ApDiagnosis> diagnosisMessages)
        {
            if (diagnosisMessages == null)
            {
                return;
            }

            List<DiagnosisMessageViewModel> resultList = new List<DiagnosisMessageViewModel>(diagnosisMessages.Select(
                x => new DiagnosisMessageViewModel(x)));

            resultList = resultList.ToList();
            // Sorts with DiagnosisMessageViewModel.CompareTo, which orders by diagnosis status and
            // then by origin.
            resultList.Sort();

            // if processes objects are not set for the first time
            if (this.DiagnosisMessageWrappers == null)
            {
                // The first assignment runs on the calling thread through the property setter,
                // which raises PropertyChanged; it is not dispatched.
                this.DiagnosisMessageWrappers = new ObservableCollection<DiagnosisMessageViewModel>(resultList);
            }
            else
            {
                // Merges by DiagnosisAddress. Kept wrappers keep their old ApDiagnosis, and newly
                // added ones go to the end without re-sorting. For example, with current A,B and
                // new B,C: A is removed and disposed, C is appended, and the new B is disposed,
                // leaving B,C.
                ApplicationDispatcher.InvokeAsyncOnMainThread(
                    () =>
                    {
                        // Remove faults that are no longer active
                        this.DiagnosisMessageWrappers.Where(x => resultList.All(y => !Equals(x?.DiagnosisAddress, y?.DiagnosisAddress))).ToList()
                            .ForEach(x => { this.DiagnosisMessageWrappers?.Remove(x); x?.Dispose(); });

                        // Add new faults that are present in the new list but not in the current model.
                        foreach (var result in resultList)
                        {
                            if (this.DiagnosisMessageWrappers.All(x => !Equals(x?.DiagnosisAddress, result?.DiagnosisAddress)))
                            {
                                this.DiagnosisMessageWrappers.Add(result);
                            }
                            else
                            {
                                result?.Dispose();
                            }
                        }

                        return Task.CompletedTask;
                    });
            }
        }

        /// <summary>
        /// Injected from outside; Initialize reads its Value to look up the online device.
        /// </summary>
        public ILazyRequest<IOnlineDeviceManager> OnlineDeviceManager { get; set; }
        /// <summary>
        /// Supplies the token that Initialize passes to both device calls.
        /// </summary>
        public Func<CancellationToken> GetCancellationToken { get; set; }
    }
}
