/*
 * Saves, loads, copies and pastes IO-Link data models as tool data sets, using a serializer built
 * in Initialize, so every operation but ResetAsync relies on Initialize having run first. Before
 * saving or copying, each model's project parameters are moved into its saved parameters, with
 * online values first taken into the project when IsOnline is set. Each serialized container
 * becomes one InstructionDataSet. _lastLoadedData links LoadAsync and SaveAsync: it records the
 * sets last loaded or saved, so a later save can remove sets that are no longer produced.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList;
using Zallevia.ToolData.Contract;

namespace Zallevia.Plugin.IOLink.Logic.FileHandlers
{
   public class IOLinkToolDataService : DisposableBase, IToolDataService, INeedMessenger, INeedDataModelManager, INeedOnlineState, INeedInitialization, INeedWatchListManager
   {
      /// <summary>
      /// SaveAsync tolerates a null result from this factory, but LoadAsync and PasteFromAsync call
      /// members on its result directly.
      /// </summary>
      private readonly Func<Logic> _getLogic;

      /// <summary>
      /// Replaced by LoadAsync, and by SaveAsync only when a transaction is given. It is null until
      /// one of them runs.
      /// </summary>
      private IDataSet[] _lastLoadedData;
      private const string WatchlistSettingsFileName = "WatchlistSettings";

      public IOLinkToolDataService(Func<Logic> getLogic)
      {
         _getLogic = getLogic;
      }

      public Task SaveAsync(ITransaction transaction)
      {
         return Task.Run(() =>
         {
            _getLogic()?.SetHasStoredData(true);

            // Read into a local once, so the removal check uses one consistent baseline even if
            // LoadAsync replaces the field while the save runs.
            var lastLoadedDataSets = _lastLoadedData;

            var dataModels = DataModelManager?.Invoke()?.DataModels;
            if (dataModels != null)
            {
               foreach (var dataModel in dataModels)
               {
                  // Online values go into the project parameters before the project-to-saved copy,
                  // so the saved state reflects the device when online.
                  if (IsOnline)
                  {
                     dataModel.Value.CopyOnlineToProjectParameters();
                  }

                  dataModel.Value.CopyProjectToSavedParameters();
               }
            }

            // The result is grouped per device, and each container in a group becomes its own data
            // set.
            var data = DataModelsSerializer.CreateSaveData(DataModelManager?.Invoke(), null);
            var dataSets = new List<IDataSet>();
            foreach (var deviceItems in data)
            {
               foreach (var dataContainer in deviceItems.Value)
               {
                  var dataSet = new InstructionDataSet(dataContainer);
                  dataSets.Add(dataSet);
                  transaction?.AddDataSet(dataSet);
               }
            }

            if (lastLoadedDataSets != null)
            {
               foreach (var lastLoadedDataItem in lastLoadedDataSets)
               {
                  // Sets are matched by Identifier only. With baseline {A, B} and new sets {A, C},
                  // only B is removed. If nothing was produced, All is true for every item, so the
                  // whole baseline is removed.
                  var needRemove = dataSets.All(x => x.Identifier != lastLoadedDataItem.Identifier);
                  if (needRemove)
                  {
                     transaction?.RemoveDataSet(lastLoadedDataItem);
                  }
               }
            }

            // The sets just written become the baseline for the next removal check.
            if (transaction != null)
            {
               _lastLoadedData = dataSets.ToArray();
            }
         });
      }

      public Task LoadAsync(IEnumerable<IDataSet> savedDataSets)
      {
         // Materialized once, so the baseline and the containers below read the same items. A null
         // input stays null and clears the baseline.
         var localSavedDataSets = savedDataSets is not null
            ? savedDataSets.ToArray()
            : null;

         _lastLoadedData = localSavedDataSets;

         return Task.Run(() =>
         {
            // The streams are lazy, so CreateDataStream is called only when the serializer reads a
            // container.
            var containers = localSavedDataSets?.Select(x => new DataContainerLazyStream(x.Identifier, x.CreateDataStream));
            DataModelsSerializer.LoadAndApplySavedData(
               containers,
               DataModelManager?.Invoke(),
               out _, out _, out _, out _);

            var dataModels = DataModelManager?.Invoke()?.DataModels;
            // PostLoadProject is skipped when there is no manager or no model collection.
            if (dataModels == null)
            {
               return;
            }

            _getLogic().PostLoadProject(dataModels);
         });
      }

      public Task<IEnumerable<IDataSet>> CopyToAsync()
      {
         return Task.Run(() =>
         {
            var dataModels = DataModelManager?.Invoke()?.DataModels;
            if (dataModels != null)
            {
               foreach (var dataModel in dataModels)
               {
                  if (IsOnline)
                  {
                     dataModel.Value.CopyOnlineToProjectParameters();
                  }

                  dataModel.Value.CopyProjectToSavedParameters();
               }
            }

            var dataSet = new List<IDataSet>();
            foreach (var deviceItems in DataModelsSerializer.CreateSaveData(DataModelManager?.Invoke(), null))
            {
               // This uses the same flattening as SaveAsync, but touches neither a transaction nor
               // the baseline.
               dataSet.AddRange(deviceItems.Value.Select(dataContainer => new InstructionDataSet(dataContainer)));
            }

            return (IEnumerable<IDataSet>)dataSet;
         });
      }

      public Task PasteFromAsync(IEnumerable<IDataSet> copiedDataSets)
      {
         return Task.Run(() =>
         {
            var containers = copiedDataSets?.Select(x => new DataContainerLazyStream(x.Identifier, x.CreateDataStream));
            DataModelsSerializer.LoadAndApplySavedData(
               containers,
               DataModelManager?.Invoke(),
               out _, out _, out _, out var parameterMapping);

            _getLogic().PostPasteProject(DataModelManager?.Invoke()?.DataModels);
         });
      }

      public Task ResetAsync()
      {
         return Task.CompletedTask;
      }

      /// <summary>
      /// A null manager, a null model collection or null model values all count as not dirty, so
      /// the result is false unless at least one model is dirty.
      /// </summary>
      public bool IsSaveRequired => DataModelManager?.Invoke()?.DataModels?.Any(x => x.Value?.IsDataModelDirty == true) == true;

      public event EventHandler<SaveRequiredEventArgs> IsSaveRequiredChanged;

      public IMessenger Messenger { get; set; }
      public void Initialize()
      {
         // Repeated calls do nothing, so the serializer keeps the Messenger that was set at the
         // first call.
         if (IsInitialized)
         {
            return;
         }

         // The version string comes from the executing assembly's version.
         DataModelsSerializer = new IOLinkDataModelsSerializer(
             Messenger,
             "IOLink",
             Assembly.GetExecutingAssembly().GetName().Version.ToString());

         IsInitialized = true;
      }

      public Func<IWatchListManager> WatchListManager { get; set; }

      private DataModelsSerializer DataModelsSerializer { get; set; }

      public bool IsInitialized { get; private set; }
      public Func<IDataModelManager> DataModelManager { get; set; }
      public bool IsOnline { get; set; }
      #region Class InstructionsDataSet

      /// <summary>
      /// Adapts one DataContainer to IDataSet and takes its Identifier from the container's Name.
      /// </summary>
      private class InstructionDataSet : IDataSet
      {
         private DataContainer _dataContainer;
         public InstructionDataSet(DataContainer dataContainer)
         {
            _dataContainer = dataContainer;
            Identifier = dataContainer.Name;
         }

         public void Dispose()
         {
            // After Dispose, CreateDataStream returns null instead of a stream.
            _dataContainer = null;
         }

         public string Identifier { get; }

         public string DataType => "BLOB";

         /// <summary>
         /// Each read returns a new Guid, so two reads never give the same value.
         /// </summary>
         public Guid TargetGuid => Guid.NewGuid();

         public DataScope DataScope => DataScope.Tool;

         public Stream CreateDataStream()
         {
            return _dataContainer?.CreateStream();
         }

         /// <summary>
         /// Each read returns a new, empty list.
         /// </summary>
         public IEnumerable<KeyValuePair<string, string>> Metadata => new List<KeyValuePair<string, string>>();
      }

      #endregion
   }
}
