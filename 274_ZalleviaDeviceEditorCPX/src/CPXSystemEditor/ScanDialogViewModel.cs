/*
 * View model of the scan dialog. It reads the live CPX system over a CI connection into a
 * scan-only CPXSystem and can copy the result into the device object's sub-objects. The scan and
 * apply commands take their enabled state from two private flags whose setters raise
 * RaiseCanExecuteChanged. The public flags raise PropertyChanged for the view. StartScan clears
 * the scan system, connects, reads the system and every module, and always disconnects. Apply
 * becomes possible only when a scan finished without error. ApplyScan compares the scan with the
 * current sub-objects by count and module id in order. It changes the project only on a mismatch,
 * and asks first when sub-objects exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.DeviceObject;
using Zallevia.CPX.Control;
using Zallevia.CPX.Control.ViewModel;
using Zallevia.DeviceEditorCPX.Messages;
using Zallevia.DeviceEditorCPX.Resources;
using Zallevia.ThemeLoader;

namespace Zallevia.DeviceEditorCPX.CPXSystemEditor
{
   public class ScanDialogViewModel : ObservableBase
   {
      private readonly CPXSystem _cpxSystemScan;
      private readonly IDeviceObject _cpxSystemDeviceObject;
      private readonly ServiceCIConnection _ciConnectionService;

      private bool _canScan;
      private bool _canApply;
      private bool _scanInProgress;
      private bool _canConnectToDevice;
      private bool _hasScanInfo;
      private bool _autoApplyAfterScan;
      private SystemViewGraphicViewModel _systemViewGraphicViewModel;
      private SystemViewTextViewModel _systemViewTextViewModel;

      public ScanDialogViewModel(CPXSystem cpxSystem, ServiceCIConnection ciConnectionService, IDeviceObject cpxSystemDeviceObject)
      {
         if (cpxSystem == null)
            throw new ArgumentNullException("cpxSystem");
         if (ciConnectionService == null)
            throw new ArgumentNullException("ciConnectionService");
         if (cpxSystemDeviceObject == null)
            throw new ArgumentNullException("cpxSystemDeviceObject");
         _cpxSystemScan = cpxSystem;
         _ciConnectionService = ciConnectionService;
         _cpxSystemDeviceObject = cpxSystemDeviceObject;

         StartScanCommand = new DelegateCommand(StartScan, CanStartScan);
         ApplyScanCommand = new DelegateCommand(ApplyScan, CanApplyScan);

         CanScan = true;
         CanApply = false;
         CanConnectToDevice = true;
      }

      /// <summary>
      /// Private so that only this class toggles it. The setter re-queries the command's CanExecute
      /// so the bound button follows.
      /// </summary>
      private bool CanScan
      {
         get { return _canScan; }
         set
         {
            if (_canScan == value)
               return;
            _canScan = value;
            StartScanCommand.RaiseCanExecuteChanged();
         }
      }

      private bool CanApply
      {
         get { return _canApply; }
         set
         {
            if (_canApply == value)
               return;
            _canApply = value;
            ApplyScanCommand.RaiseCanExecuteChanged();
         }
      }

      public bool ScanInProgress
      {
         get { return _scanInProgress; }
         set
         {
            if (_scanInProgress == value)
               return;
            _scanInProgress = value;
            OnPropertyChanged("ScanInProgress");
         }
      }

      public bool CanConnectToDevice
      {
         get { return _canConnectToDevice; }
         set
         {
            if (_canConnectToDevice == value)
               return;
            _canConnectToDevice = value;
            OnPropertyChanged("CanConnectToDevice");
         }
      }

      public bool HasScanInfo
      {
         get { return _hasScanInfo; }
         set
         {
            if (_hasScanInfo == value)
               return;
            _hasScanInfo = value;
            OnPropertyChanged("HasScanInfo");
         }
      }

      public bool AutoApplyAfterScan
      {
         get { return _autoApplyAfterScan; }
         set
         {
            if(_autoApplyAfterScan == value)
               return;
            _autoApplyAfterScan = value;
            OnPropertyChanged("AutoApplyAfterScan");
         }
      }

      public SystemViewGraphicViewModel SystemViewGraphicViewModel
      {
         get { return _systemViewGraphicViewModel; }
         set
         {
            // Reference comparison: assigning the same view model instance again raises no
            // notification.
            if(ReferenceEquals(_systemViewGraphicViewModel, value))
               return;
            _systemViewGraphicViewModel = value;
            OnPropertyChanged("SystemViewGraphicViewModel");
         }

      }

      public SystemViewTextViewModel SystemViewTextViewModel
      {
         get { return _systemViewTextViewModel; }
         set
         {
            if (ReferenceEquals(_systemViewTextViewModel, value))
               return;
            _systemViewTextViewModel = value;
            OnPropertyChanged("SystemViewTextViewModel");
         }
      }

      public DelegateCommand StartScanCommand { get; private set; }

      public DelegateCommand ApplyScanCommand { get; private set; }

      private bool CanStartScan()
      {
         return CanScan;
      }

      /// <summary>
      ///  Performs a scan with the option to automatically apply results to device's sub objects.
      /// </summary>
      /// <param name="autoApplyAfterScan">One-time option to automatically apply results after a scan.</param>
      /// <remarks>This method temporarily overrides the global autoApplyAfterScan setting.</remarks>
      public void Scan(bool autoApplyAfterScan)
      {
         // The previous value is restored in finally, even if the scan or auto-apply throws.
         bool buf = AutoApplyAfterScan;
         AutoApplyAfterScan = autoApplyAfterScan;
         try
         {
            StartScan();
         }
         finally
         {
            AutoApplyAfterScan = buf;
         }
      }

      private void StartScan()
      {
         // Both commands are disabled while a scan runs. The finally block re-enables scanning and
         // allows apply only when HasScanInfo was set.
         CanScan = false;
         ScanInProgress = true;
         CanApply = false;
         try
         {
            HasScanInfo = false;
            // Old results are cleared first, so a failed scan never leaves stale modules to apply.
            _cpxSystemScan.Modules.Clear();

            CanConnectToDevice = _ciConnectionService.Connect();

            if (CanConnectToDevice)
            {
               try
               {
               Communicator communicator = new Communicator(_cpxSystemScan.IniParser,
                  _ciConnectionService);
               communicator.ErrorMessageEvent += communicator_ErrorMessageEvent;

               // Fills _cpxSystemScan.Modules. Each module's position in that list is then passed
               // as its index to the per-module reads.
               communicator.ScanCPXSystem(_cpxSystemScan, true);

               foreach (ModuleInstance instance in _cpxSystemScan.Modules)
               {
                  communicator.ReadModuleParameters(_cpxSystemScan.Modules.IndexOf(instance), instance);
                  communicator.ScanCIModules(_cpxSystemScan.Modules.IndexOf(instance), instance);
                  communicator.UpdateConditionCounter(_cpxSystemScan.Modules.IndexOf(instance), instance);
               }
               communicator.ReadSystemSettings(_cpxSystemScan.SystemSettings);
               communicator.UpdateDiagnosis(_cpxSystemScan);
               }
               finally
               {
                  // Disconnect runs even when a read throws. HasScanInfo then stays false and
                  // apply remains disabled.
                  _ciConnectionService.Disconnect();
               }
               HasScanInfo = true;

               // ApplyScan runs while the connection is already closed and before the finally
               // block re-enables the commands.
               if (AutoApplyAfterScan)
                  ApplyScan();
            }
         }
         finally
         {
            CanApply = HasScanInfo;
            ScanInProgress = false;
            CanScan = true;
         }
      }

      private void communicator_ErrorMessageEvent(string message)
      {
         CPXMessage.PostMessage(_3S.CoDeSys.Core.Messages.Severity.Error, message);
      }

      private bool CanApplyScan()
      {
         return CanApply;
      }

      private void ApplyScan()
      {
         // Apply is disabled while dialogs are open and re-enabled afterwards from HasScanInfo,
         // including after cancel or the same-configuration message.
         CanApply = false;

         CpxSystemComparisonResult comparisonResult = CompareCpxSystemConfiguration(_cpxSystemDeviceObject, _cpxSystemScan);
         bool containsSubObjects = _cpxSystemDeviceObject.MetaObject.SubObjectGuids.Any();

         try
         {
            // A matching configuration only shows an information box and leaves the project
            // unchanged.
            if (!comparisonResult.ModuleMismatch)
            {
               // Display info message
               System.Windows.MessageBox.Show(PluginStrings.ApplyScanSameConfigDlgText,
                  PluginStrings.ApplyScanSameConfigDlgTitle,
                  System.Windows.MessageBoxButton.OK,
                  System.Windows.MessageBoxImage.Asterisk,
                  System.Windows.MessageBoxResult.OK);
               return;
            }

            // Existing device-type children are removed only after the user confirms. With no
            // sub-objects at all, the scanned modules are simply added.
            if (containsSubObjects)
            {
               if (System.Windows.MessageBox.Show(PluginStrings.ApplyScanConfirmationDlgText,
                  PluginStrings.ApplyScanConfirmationDlgTitle,
                  System.Windows.MessageBoxButton.OKCancel,
                  System.Windows.MessageBoxImage.Exclamation,
                  System.Windows.MessageBoxResult.Cancel) == System.Windows.MessageBoxResult.Cancel)
                  return; // Don't destroy the configuration!

               AP_Tools.RemoveDevices(Constants.MODULE_TYPE_DEVICE, _cpxSystemDeviceObject);
            }

            foreach (ModuleInstance instance in _cpxSystemScan.Modules)
            {
               AP_Tools.AddDevice(_cpxSystemDeviceObject, instance);
            }
         }
         finally
         {
            CanApply = HasScanInfo;
         }
      }

      /// <summary>
      /// Compares position by position. For example, a scan of 3 modules against 2 sub-objects is a
      /// mismatch at once. With equal counts, the first index whose module id differs from the
      /// sub-object's identification id sets the mismatch.
      /// </summary>
      private static CpxSystemComparisonResult CompareCpxSystemConfiguration(
         IDeviceObject currentCpxSystemDeviceObject, CPXSystem newCpxSystemScan)
      {
         CpxSystemComparisonResult comparisonResult = new CpxSystemComparisonResult();
         ModuleList newScanResult = newCpxSystemScan.Modules;

         // The count includes every sub-object GUID, so this check assumes each sub-object
         // corresponds to one module.
         if (newScanResult.Count != currentCpxSystemDeviceObject.MetaObject.SubObjectGuids.Length)
         {
            comparisonResult.ModuleMismatch = true;
            return comparisonResult;
         }

         int projHandle = currentCpxSystemDeviceObject.MetaObject.ProjectHandle;
         List<IDeviceObject> currentCpxSystemSubObjects = new List<IDeviceObject>();

         // cache subobjects once so we don't keep spamming the data access layer with queries
         foreach (Guid subObjectGuid in currentCpxSystemDeviceObject.MetaObject.SubObjectGuids)
         {
            // Each sub-object is loaded once for reading and cast to IDeviceObject before the id
            // comparison.
            IDeviceObject deviceObject =
               (IDeviceObject) APEnvironment.ObjectManager.GetObjectToRead(projHandle, subObjectGuid).Object;
            currentCpxSystemSubObjects.Add(deviceObject);
         }
         
         for (int i = 0; i < newScanResult.Count; i++)
         {
            string moduleId = IniConverter.GetModuleId(newScanResult[i].CPXIniModule);
            if(!moduleId.Equals(currentCpxSystemSubObjects[i].DeviceIdentification.Id))
            {
               comparisonResult.ModuleMismatch = true;
               break;
            }
         }
         return comparisonResult;
      }

   }

   /// <summary>
   /// Result of the comparison. ModuleMismatch defaults to false, meaning the configurations match.
   /// </summary>
   internal struct CpxSystemComparisonResult
   {
      public bool ModuleMismatch { get; set; }
   }
}
