/*
 * Keeps a set of data models keyed by integer position and answers the data model requests that
 * arrive through a messenger. Adding, removing and moving all edit one dictionary whose keys are
 * positions; the order criteria decides whether a requested position is honoured and whether
 * emptied positions are compacted by shifting later models down. The private move and gap-closing
 * helpers call each other, so one public move can trigger a chain of single-step moves, each
 * sending its own moved message. The Messenger setter moves the request handlers from the old
 * messenger to the new one and passes the new messenger to every stored model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Exceptions;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger.Enums;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;

namespace Zallevia.Commissioning.DataModel
{
    /// <inheritdoc cref="IDataModelManager"/>
    public class DataModelManager : IDataModelManager, INeedMessenger
    {
        /// <summary>
        /// Chooses the ordering policy: Default lets AddDataModel use a requested index, and
        /// CloseGaps makes removals and moves shift later models down so freed positions do not
        /// stay empty.
        /// </summary>
        private readonly DataModelOrderCriteria _dataModelOrderCriteria;
        /// <summary>
        /// Backing field for Messenger; it stays null until the setter runs, and every send and
        /// registration call is null-conditional, so the manager also works without a messenger.
        /// </summary>
        private IMessenger _messenger;
        /// <summary>
        /// Position-to-model map; keys need not be contiguous, and no two stored models share a
        /// DataModelId because AddDataModel rejects duplicates.
        /// </summary>
        private readonly Dictionary<int, IDataModel> _dataModels = new Dictionary<int, IDataModel>();

        /// <inheritdoc cref="DataModelManager"/>
        public DataModelManager(DataModelOrderCriteria dataModelOrderCriteria)
        {
            // The criteria is fixed for the manager's lifetime; no member here changes it.
            _dataModelOrderCriteria = dataModelOrderCriteria;
        }
        
        /// <inheritdoc cref="IDataModelManager"/>
        public IDataModel GetDataModel(int index)
        {
            // Looks the position up directly, so an empty position yields null rather than an
            // exception.
            return this._dataModels.TryGetValue(index, out var dataModel) ? dataModel : null;
        }

        /// <inheritdoc cref="IDataModelManager"/>
        public IDataModel GetDataModel(Guid dataModelId)
        {
            // Scans in dictionary order; when no id matches, FirstOrDefault yields a default pair
            // whose Value is null, which becomes the result. Every stored model must implement
            // IHaveDataModelId, or the cast throws.
            return this._dataModels.FirstOrDefault(x =>
            ((IHaveDataModelId)x.Value).DataModelId == dataModelId).Value;
        }

        /// <inheritdoc cref="IDataModelManager"/>
        public IReadOnlyDictionary<int, IDataModel> DataModels => _dataModels;

        /// <inheritdoc cref="IDataModelManager"/>
        public bool AddDataModel(IDataModel dataModel, int? index = null, bool force = false)
        {
            // Rejects a null model and any model whose DataModelId is already stored, so one id
            // can never appear at two positions.
            if (dataModel == null ||
                this._dataModels.Any(x =>
                Equals(((IHaveDataModelId)x.Value)?.DataModelId, ((IHaveDataModelId)dataModel).DataModelId)))
            {
                return false;
            }

            // Only an occupied requested index needs making room for; an empty or missing index
            // skips straight to choosing the position.
            if (index != null && this._dataModels.TryGetValue((int)index, out IDataModel oldDataModel))
            {
                if (force)
                {
                    // With force the occupant is disposed and removed with keepGap true, so
                    // CloseGaps compaction cannot fill the requested index before the new model is
                    // placed there.
                    this.RemoveDataModel(((IHaveDataModelId)oldDataModel).DataModelId, true);
                }
                else
                {
                    // Without force the occupant is pushed up by one, and keepGap true makes each
                    // further occupant shift up as well. For example, with models at 0, 1 and 2
                    // and index 1, the model at 2 goes to 3, the one at 1 goes to 2, and 1 is left
                    // free.
                    MoveDataModel(_dataModels, ((int)index), ((int)index) + 1, force: false, keepGap: true);
                }
            }

            // Starts from the lowest unused position, which is where the model goes when no index
            // is given or when CloseGaps applies without force.
            int assignedIndex = GetNextFreeIndex(this._dataModels.Keys);
            // Under CloseGaps without force the requested index is ignored here. The earlier shift
            // usually frees it, so it comes out as the lowest free slot anyway, but a request
            // beyond the end lands at the end: with models at 0, 1 and 2, index 5 gives 3.
            if ((_dataModelOrderCriteria == DataModelOrderCriteria.Default || force) && index != null)
                assignedIndex = (int)index;

            // Guards the invariant that placement never overwrites; reaching this means the steps
            // above left the chosen position occupied.
            if (_dataModels.ContainsKey(assignedIndex))
            {
                throw new DataModelIndexAlreadyExistsException(
                    $"Internal error: Data model already exists at index: {assignedIndex}");
            }

            // must be set before the data model is added so it gets the correct messenger instance
            dataModel.Messenger = Messenger;
            // Adding after the messenger is set, and sending before Initialize, lets listeners see
            // the model already stored when they get the added message.
            _dataModels.Add(assignedIndex, dataModel);
            Messenger?.Send(DataModelMessageTypeDefines.DataModelAdded,
                            this, new DataMessageArgs<IDataModel>(dataModel, LoggingLevel.Debug, "DataModelAdded"));

            // final initialization step
            dataModel.Initialize();
            // True only after the model is stored, announced and initialized.
            return true;
        }

        /// <inheritdoc cref="IDataModelManager"/>
        public bool RemoveDataModel(Guid dataModelId)
        {
            // Public removal by id always closes the gap under CloseGaps; only internal forced
            // replacement keeps it.
            return RemoveDataModel(dataModelId, false);
        }

        /// <inheritdoc cref="IDataModelManager"/>
        public bool RemoveDataModel(int index)
        {
            // Returns false for an unknown position before touching anything, so nothing is
            // disposed or announced.
            var dataModel = this.GetDataModel(index);
            if (dataModel == null)
            {
                return false;
            }

            // The model is disposed before it leaves the dictionary, and the disposed instance is
            // what the removed message carries.
            dataModel.Dispose();
            // Even if the removal fails, the gap-closing step below still runs; it returns at once
            // if the position is still occupied.
            var removed = this._dataModels?.Remove(index) ?? false;

            // Under CloseGaps every model above the freed position moves down by one. For example,
            // removing 1 from positions 0, 1 and 2 moves the model at 2 to 1.
            CloseSingleGapIfNeeded(_dataModels, index);

            if (removed)
            {
                // The removed message is sent only when the dictionary entry was actually deleted.
                Messenger?.Send(DataModelMessageTypeDefines.DataModelRemoved,
                                this, new DataMessageArgs<IDataModel>(dataModel, LoggingLevel.Debug, "DataModelRemoved"));
            }

            // Reflects the dictionary removal, not the lookup.
            return removed;
        }

        /// <inheritdoc cref="IDataModelManager"/>
        public bool RemoveDataModel(IDataModel dataModel)
        {
            // Delegates to removal by id, so the model is found by its DataModelId rather than by
            // reference.
            if (dataModel == null) return false;
            // The model must implement IHaveDataModelId, otherwise the cast throws before any
            // lookup.
            return this.RemoveDataModel(((IHaveDataModelId)dataModel).DataModelId);
        }

        /// <inheritdoc cref="IDataModelManager"/>
        public bool MoveDataModel(int oldIndex, int newIndex, bool force = false)
        {
            // Public moves pass keepGap false, so under CloseGaps the vacated position is
            // compacted after the move.
            return MoveDataModel(_dataModels, oldIndex, newIndex, force, false);
        }

        /// <inheritdoc cref="IDataModelManager"/>
        public bool MoveDataModel(Guid dataModelId, int newIndex, bool force = false)
        {
            // When no model has the id, the default pair has a null Value and the method returns
            // false without moving.
            var oldIndex = this.DataModels.FirstOrDefault(x => ((IHaveDataModelId)x.Value).DataModelId == dataModelId);
            // The Key of the default pair is 0 and is never used, because the null check
            // short-circuits first.
            return oldIndex.Value != null && this.MoveDataModel(oldIndex.Key, newIndex, force);
        }

        /// <inheritdoc cref="IDataModelManager"/>
        public bool MoveDataModel(IDataModel dataModel, int newIndex, bool force = false)
        {
            // Finds the position by equality with the stored instances; an unknown model makes
            // TryGetIndexOf fail and the move is skipped.
            return this.TryGetIndexOf(dataModel, out var oldIndex) && this.MoveDataModel(oldIndex, newIndex, force);
        }

        /// <inheritdoc cref="IDataModelManager"/>
        public void ResetDataModelsDirty()
        {
            // Clears the dirty state of each stored model in dictionary order; with no models
            // nothing happens.
            foreach (var dataModel in this.DataModels)
            {
                dataModel.Value.ResetDataModelDirty();
            }
        }

        /// <summary>
        /// Returns the index which is not used yet for adding a new data model
        /// </summary>
        /// <param name="indices">A list of already used indices</param>
        /// <returns>Unused index</returns>
        private static int GetNextFreeIndex(ICollection<int> indices)
        {
            // A null or empty collection yields 0, so the first model always gets position 0.
            if (indices != null && indices.Any())
            {
                // Sorting lets position i be compared with the i-th smallest used index; the first
                // mismatch is the lowest hole.
                var orderedIndices = indices.OrderBy(x => x).ToList();
                for (int i = 0; i < indices.Count; i++)
                {
                    // For used indices 0, 1 and 3, the check fails at i = 2, so 2 is returned.
                    if (i != orderedIndices[i])
                        return i;
                }
                // With no hole, as for 0, 1 and 2, the next index after the largest, here 3, is
                // returned.
                return indices.Max(x => x) + 1;
            }
            else return 0;
        }

        /// <inheritdoc cref="IDataModelManager"/>
        public int IndexOf(IDataModel dataModel)
        {
            // Maps a failed lookup to -1, the same value TryGetIndexOf writes on failure.
            return this.TryGetIndexOf(dataModel, out var index) ? index : -1;
        }

        /// <inheritdoc cref="IDataModelManager"/>
        public bool TryGetIndexOf(IDataModel dataModel, out int index)
        {
            // Uses static Equals, so an Equals override on the model decides the match; a missing
            // model gives a default pair with a null Value.
            var dm = this._dataModels.FirstOrDefault(x => Equals(x.Value, dataModel));
            if (dm.Value != null)
            {
                // Only a found entry supplies the key; the default pair's key is never returned.
                index = dm.Key;
                return true;
            }

            // Callers get -1 on failure, never a real position.
            index = -1;
            return false;
        }

        /// <inheritdoc cref="IDataModelManager"/>
        public IMessenger Messenger
        {
            // Returns whatever the setter last stored, possibly null.
            get => _messenger;
            set
            {
                // Handlers come off the old messenger before the field is replaced; after the
                // assignment the old instance can no longer be reached to deregister.
                this.DeregisterMessenger();
                // Null is accepted, which leaves the handlers off every messenger.
                _messenger = value;
                foreach (var dataModel in this.DataModels)
                {
                    // Each stored model gets the same instance, matching the assignment
                    // AddDataModel makes for new models.
                    dataModel.Value.Messenger = _messenger;
                }
                // Registration runs last so requests reach this manager only after the models hold
                // the new messenger.
                this.RegisterMessenger();
            }
        }

        /// <summary>
        /// Removes the data model with the given id, optionally leaving its index free
        /// </summary>
        /// <param name="dataModelId">Id of the data model to remove</param>
        /// <param name="keepGap">True to leave the freed index as a gap</param>
        /// <returns>True if the data model was found</returns>
        private bool RemoveDataModel(Guid dataModelId, bool keepGap)
        {
            // Matches by DataModelId, so any stored instance with that id is removed, not
            // necessarily the caller's object.
            var entry = this._dataModels.FirstOrDefault(x => Equals(((IHaveDataModelId)x.Value).DataModelId, dataModelId));
            // An unknown id leaves the dictionary and the models untouched.
            if (entry.Value == null)
            {
                return false;
            }

            // Disposal comes first, as in removal by index, so listeners of the removed message
            // get an already disposed model.
            entry.Value.Dispose();
            // The entry's own key is used, so removal cannot miss because of a stale index.
            var removed = this._dataModels.Remove(entry.Key);

            // keepGap true is used when a caller is about to fill this position, as forced add and
            // forced move do; compacting here would shift another model into it.
            if (!keepGap)
            {
                CloseSingleGapIfNeeded(_dataModels, entry.Key);
            }

            if (removed)
            {
                // The message goes out only if the dictionary entry was deleted.
                Messenger?.Send(DataModelMessageTypeDefines.DataModelRemoved,
                                this, new DataMessageArgs<IDataModel>(entry.Value, LoggingLevel.Debug, "DataModelRemoved"));
            }

            // Returns true whenever a matching entry was found, whatever Remove reported.
            return true;
        }

        /// <summary>
        /// Moves all following data models one index down if the given position is empty and gaps are to be closed
        /// </summary>
        /// <param name="dataModels">The data models to rearrange</param>
        /// <param name="gapPosition">The index that may have become free</param>
        private void CloseSingleGapIfNeeded<TDataModel>(IDictionary<int, TDataModel> dataModels, int gapPosition)
            where TDataModel : IDataModel
        {
            // Does nothing under the Default criteria or when the position has been refilled, so
            // only a real hole under CloseGaps triggers shifting.
            if (_dataModelOrderCriteria != DataModelOrderCriteria.CloseGaps || dataModels.ContainsKey(gapPosition))
            {
                return;
            }

            // Ascending order matters: each model moves into the slot just freed by the one below
            // it, so no step finds its target occupied. OrderBy works on a sorted copy, so the
            // moves do not disturb the iteration.
            foreach (var dataModel in dataModels.OrderBy(x => x.Key))
            {
                if (gapPosition < dataModel.Key)
                {
                    // Each step uses keepGap true so it does not start its own compaction, and
                    // force false so nothing is removed; every step sends its own moved message.
                    MoveDataModel(dataModels, dataModel.Key, dataModel.Key - 1, false, true);
                }
            }
        }

        /// <summary>
        /// Moves a data model from one index to another, shifting an occupant of the target index
        /// </summary>
        /// <param name="dataModels">The data models to rearrange</param>
        /// <param name="oldIndex">Current index of the data model</param>
        /// <param name="newIndex">Target index of the data model</param>
        /// <param name="force">True to remove a data model occupying the target index</param>
        /// <param name="keepGap">True to leave the freed index as a gap</param>
        /// <returns>True if the data model was moved</returns>
        private bool MoveDataModel<TDataModel>(IDictionary<int, TDataModel> dataModels, int oldIndex, int newIndex, bool force, bool keepGap)
            where TDataModel : IDataModel
        {
            // Negative, unchanged or empty source positions return false with no changes and no
            // message.
            if (oldIndex < 0 || oldIndex == newIndex || !dataModels.TryGetValue(oldIndex, out var dataModel))
            {
                return false;
            }

            // Adjusts the target only for top-level moves under CloseGaps; the nested single steps
            // from shifting and compaction pass keepGap true and use the index as given.
            if (_dataModelOrderCriteria == DataModelOrderCriteria.CloseGaps && !force && !keepGap)
            {
                if (oldIndex < newIndex)
                {
                    // Moving forward, the later compaction shifts everything above the old
                    // position down by one, so the target is raised first to end up where asked.
                    // For example, with A, B and C at 0, 1 and 2, moving A to 1 targets 2, C goes
                    // to 3, and compacting 0 gives B, A, C.
                    newIndex++;
                }

                // Computed before the source is removed, so for contiguous positions 0 to n-1 this
                // is n.
                var nextFreeIndex = GetNextFreeIndex(dataModels.Keys);
                if (newIndex > nextFreeIndex)
                {
                    // Clamps far targets to the end. With three models, moving position 0 to 10
                    // gives 11, which is capped at 3; after compaction the model sits last at 2.
                    newIndex = nextFreeIndex;
                }
            }

            // The source slot is freed before the target is checked, so a cascade of upward shifts
            // can reuse it.
            dataModels.Remove(oldIndex);

            // An empty target needs no preparation; an occupied one is either replaced or pushed
            // up.
            if (dataModels.TryGetValue(newIndex, out var occupant))
            {
                if (force)
                {
                    // With force the occupant is disposed and removed, keeping its gap, so this
                    // model can take the position. The removal goes through _dataModels, which is
                    // the dictionary every caller here passes.
                    this.RemoveDataModel(occupant.DataModelId, true);
                }
                else if (!MoveDataModel(dataModels, newIndex, newIndex + 1, false, true))
                {
                    return false;
                }
            }

            // The target is free at this point, either empty from the start, emptied by the forced
            // removal or cleared by the upward shift.
            dataModels.Add(newIndex, dataModel);

            // Under CloseGaps a top-level move compacts the old position, undoing the extra step
            // added to a forward target.
            if (_dataModelOrderCriteria == DataModelOrderCriteria.CloseGaps && !keepGap)
            {
                CloseSingleGapIfNeeded(dataModels, oldIndex);
            }

            // Sent for every successful move, including each nested shift, so a single public move
            // may produce several moved messages.
            Messenger?.Send(DataModelMessageTypeDefines.DataModelMoved,
                            this, new DataMessageArgs<IDataModel>(dataModel, LoggingLevel.Debug, "DataModelMoved"));
            return true;
        }

        /// <inheritdoc cref="DataModelManager"/>
        private void RegisterMessenger()
        {
            // Registers one handler per request type; the message types and answer types must
            // match DeregisterMessenger exactly so the messenger setter can remove them again.
            _messenger?.RegisterRequest<IEnumerable<IEnumDataTypeDefinition>>(DataModelMessageTypeDefines.EnumDefinitionsRequest, HandleEnumDefinitionsRequest);
            _messenger?.RegisterRequest<IEnumerable<IDataTypeDefinition>>(DataModelMessageTypeDefines.DataTypeDefinitionsRequest, HandleDataTypeDefinitionsRequest);
            _messenger?.RegisterRequest<IEnumerable<IDiagnosisDefinition>>(DataModelMessageTypeDefines.DiagnosisDefinitionsRequest, HandleDiagnosisDefinitionsRequest);
            _messenger?.RegisterRequest<IEnumerable<IMethodDefinition>>(DataModelMessageTypeDefines.MethodDefinitionsRequest, HandleMethodDefinitionsRequest);
            _messenger?.RegisterRequest<IReadOnlyDictionary<Guid, IMethodDefinition>>(DataModelMessageTypeDefines.MethodDefinitionRequest, HandleMethodDefinitionRequest);
            _messenger?.RegisterRequest<IEnumerable<IParameterDefinition>>(DataModelMessageTypeDefines.ParameterDefinitionsRequest, HandleParameterDefinitionsRequest);
            _messenger?.RegisterRequest<IReadOnlyDictionary<Guid, IParameterDefinition>>(DataModelMessageTypeDefines.ParameterDefinitionRequest, HandleParameterDefinitionRequest);
            _messenger?.RegisterRequest<IEnumerable<IPhysicalQuantityDefinition>>(DataModelMessageTypeDefines.PhysicalQuantitiesRequest, HandlePhysicalQuantitiesRequest);
            _messenger?.RegisterRequest<bool>(DataModelMessageTypeDefines.DataModelDirtyRequest, this.HandleDataModelDirtyRequest);
            _messenger?.RegisterRequest<bool>(DataModelMessageTypeDefines.DataModelSavedRequest, HandleDataModelSavedRequest);
            _messenger?.RegisterRequest<bool>(DataModelMessageTypeDefines.IsDataModelChangingRequest, HandleIsDataModelChangingRequest);
            _messenger?.RegisterRequest<IReadOnlyDictionary<Guid, IEnumerable<(string, DataDescriptionState)>>>(DataModelMessageTypeDefines.ProductDefinitionStateRequest, HandleProductDefinitionStateRequest);
        }

        /// <inheritdoc cref="DataModelManager"/>
        private void DeregisterMessenger()
        {
            // Mirrors RegisterMessenger entry for entry on the current messenger, before the
            // setter replaces it.
            _messenger?.DeregisterRequest<IEnumerable<IEnumDataTypeDefinition>>(DataModelMessageTypeDefines.EnumDefinitionsRequest, HandleEnumDefinitionsRequest);
            _messenger?.DeregisterRequest<IEnumerable<IDataTypeDefinition>>(DataModelMessageTypeDefines.DataTypeDefinitionsRequest, HandleDataTypeDefinitionsRequest);
            _messenger?.DeregisterRequest<IEnumerable<IDiagnosisDefinition>>(DataModelMessageTypeDefines.DiagnosisDefinitionsRequest, HandleDiagnosisDefinitionsRequest);
            _messenger?.DeregisterRequest<IEnumerable<IMethodDefinition>>(DataModelMessageTypeDefines.MethodDefinitionsRequest, HandleMethodDefinitionsRequest);
            _messenger?.DeregisterRequest<IReadOnlyDictionary<Guid, IMethodDefinition>>(DataModelMessageTypeDefines.MethodDefinitionRequest, HandleMethodDefinitionRequest);
            _messenger?.DeregisterRequest<IEnumerable<IParameterDefinition>>(DataModelMessageTypeDefines.ParameterDefinitionsRequest, HandleParameterDefinitionsRequest);
            _messenger?.DeregisterRequest<IReadOnlyDictionary<Guid, IParameterDefinition>>(DataModelMessageTypeDefines.ParameterDefinitionRequest, HandleParameterDefinitionRequest);
            _messenger?.DeregisterRequest<IEnumerable<IPhysicalQuantityDefinition>>(DataModelMessageTypeDefines.PhysicalQuantitiesRequest, HandlePhysicalQuantitiesRequest);
            _messenger?.DeregisterRequest<bool>(DataModelMessageTypeDefines.DataModelDirtyRequest, this.HandleDataModelDirtyRequest);
            _messenger?.DeregisterRequest<bool>(DataModelMessageTypeDefines.DataModelSavedRequest, HandleDataModelSavedRequest);
            _messenger?.DeregisterRequest<bool>(DataModelMessageTypeDefines.IsDataModelChangingRequest, HandleIsDataModelChangingRequest);
            _messenger?.DeregisterRequest<IReadOnlyDictionary<Guid, IEnumerable<(string, DataDescriptionState)>>>(DataModelMessageTypeDefines.ProductDefinitionStateRequest, HandleProductDefinitionStateRequest);
        }

        /// <summary>
        /// A sender that carries the id of a stored model gets only that model's states; any other
        /// sender, or an id not stored here, gets an entry for every model.
        /// </summary>
        private void HandleProductDefinitionStateRequest(object sender, RequestMessageArgs<IReadOnlyDictionary<Guid, IEnumerable<(string, DataDescriptionState)>>> requestMessageArgs)
        {
            // The sender's id is used only when a stored model with that id exists; otherwise the
            // code falls through to the all-models answer.
            if (sender is IHaveDataModelId iHaveDataModelId)
            {
                var dataModel = GetDataModel(iHaveDataModelId.DataModelId);
                if (dataModel != null)
                {
                    // Each state list pairs every key of ProductDescriptionInitInfo with its
                    // state. Select is deferred, so the states are read when the receiver
                    // enumerates the list, not when the answer is built.
                    requestMessageArgs?.AnswerMethod?.Invoke(new Dictionary<Guid, IEnumerable<(string, DataDescriptionState)>>()
                    {
                        { iHaveDataModelId.DataModelId, dataModel.ProductDescriptionInitInfo.Select(y => (y.Key, dataModel.GetProductDefinitionState(y.Key))) },
                    });
                    // Returning here keeps the all-models answer from being sent as a second
                    // reply.
                    return;
                }                
            }
            // Keys are DataModelId values; ToDictionary cannot hit a duplicate key because
            // AddDataModel never stores two models with the same id.
            requestMessageArgs?.AnswerMethod?.Invoke(_dataModels?.ToDictionary(key=>key.Value.DataModelId, x=> x.Value.ProductDescriptionInitInfo.Select(y=> (y.Key, x.Value.GetProductDefinitionState(y.Key)))));                        
        }

        private void HandleIsDataModelChangingRequest(object sender, RequestMessageArgs<bool> requestMessageArgs)
        {
            // True if at least one model reports a change in progress; no models, or a null model,
            // count as not changing.
            requestMessageArgs?.AnswerMethod?.Invoke(_dataModels?.Any(x => x.Value?.IsDataModelChanging ?? false) ?? false);
        }

        /// <summary>
        /// Like the other list handlers, this one scopes the answer to the sender's data model when
        /// it has one and otherwise merges the lists of all models.
        /// </summary>
        private void HandleMethodDefinitionsRequest(object sender, RequestMessageArgs<IEnumerable<IMethodDefinition>> requestMessageArgs)
        {
            if (sender is IHaveDataModelId iHaveDataModelId)
            {
                var dataModel = GetDataModel(iHaveDataModelId.DataModelId);
                if (dataModel != null)
                {
                    // The false argument is passed to the model's own lookup unchanged, the same
                    // as in the merged branch.
                    requestMessageArgs?.AnswerMethod?.Invoke(dataModel.GetMethodDefinitions(false));
                    return;
                }
            }
            // A model without method definitions contributes an empty array, and ToList builds the
            // merged list before it is handed over.
            requestMessageArgs?.AnswerMethod?.Invoke(_dataModels?.SelectMany(x => x.Value?.GetMethodDefinitions(false) ?? Array.Empty<IMethodDefinition>())?.ToList());
        }

        private void HandleMethodDefinitionRequest(object sender, RequestMessageArgs<IReadOnlyDictionary<Guid, IMethodDefinition>> requestMessageArgs)
        {
            // Only the specialized request carries MethodAddress; any other request type gives
            // null args, and null is then passed as the address.
            var args = requestMessageArgs as RequestEngpMethodDefinitionMessageArgs;
            if (sender is IHaveDataModelId iHaveDataModelId)
            {
                if (GetDataModel(iHaveDataModelId.DataModelId) is IDataModel dataModel)
                {
                    // The lookup is by the address carried in the request.
                    var methodDefinition = dataModel.GetMethodDefinition(args?.MethodAddress);

                    if (methodDefinition != null)
                    {
                        // Even a single answer is a dictionary keyed by data model id, so
                        // receivers treat scoped and merged answers alike.
                        requestMessageArgs?.AnswerMethod?.Invoke(new Dictionary<Guid, IMethodDefinition>()
                        {
                            { dataModel.DataModelId, methodDefinition }
                        });
                    }
                    else
                        requestMessageArgs?.AnswerMethod?.Invoke(null);
                    // A known sender model is answered null when it lacks the method, and other
                    // models are not searched.
                    return;
                }
            }
            // Collects at most one definition per model, keyed by that model's DataModelId.
            Dictionary<Guid, IMethodDefinition> retVal = null;
            if (this._dataModels != null)
            {
                retVal = new Dictionary<Guid, IMethodDefinition>();
                foreach (var dataModel in this._dataModels)
                {
                    var methodDefinitions = dataModel.Value?.GetMethodDefinition(args?.MethodAddress);

                    if (methodDefinitions != null)
                    {
                        retVal.Add(dataModel.Value.DataModelId, methodDefinitions);
                    }
                }
                // An empty dictionary is replaced by null, so finding no definition anywhere gives
                // the same answer as the scoped branch.
                if (!retVal.Any())
                {
                    retVal = null;
                }
            }
            requestMessageArgs?.AnswerMethod?.Invoke(retVal);
        }
    
        /// <summary>
        /// Same scoping as the method definition lists: the sender's model alone if stored,
        /// otherwise all models merged.
        /// </summary>
        private void HandleParameterDefinitionsRequest(object sender, RequestMessageArgs<IEnumerable<IParameterDefinition>> requestMessageArgs)
        {
            if (sender is IHaveDataModelId iHaveDataModelId)
            {
                var dataModel = GetDataModel(iHaveDataModelId.DataModelId);
                if (dataModel != null)
                {
                    requestMessageArgs?.AnswerMethod?.Invoke(dataModel.GetParameterDefinitions(false));
                    return;
                }
            }
            // Null results become empty arrays, so a model without parameter definitions adds
            // nothing to the merged list.
            requestMessageArgs?.AnswerMethod?.Invoke(_dataModels?.SelectMany(x => x.Value?.GetParameterDefinitions(false) ?? Array.Empty<IParameterDefinition>())?.ToList());
        }

        private void HandleParameterDefinitionRequest(object sender, RequestMessageArgs<IReadOnlyDictionary<Guid, IParameterDefinition>> requestMessageArgs)
        {
            // Only the specialized request carries ParameterAddress; any other request type gives
            // null args, and null is then passed as the address.
            var args = requestMessageArgs as RequestEngpParameterDefinitionMessageArgs;
            if (sender is IHaveDataModelId iHaveDataModelId)
            {
                if (GetDataModel(iHaveDataModelId.DataModelId) is IDataModel dataModel)
                {
                    // The lookup is by the address carried in the request.
                    var parameterDefinition = dataModel.GetParameterDefinition(args?.ParameterAddress);

                    if (parameterDefinition != null)
                    {
                        // The single answer is keyed by data model id, in the same shape as the
                        // merged answer.
                        requestMessageArgs?.AnswerMethod?.Invoke(new Dictionary<Guid, IParameterDefinition>()
                        {
                            { dataModel.DataModelId, parameterDefinition }
                        });
                    }
                    else
                        requestMessageArgs?.AnswerMethod?.Invoke(null);
                    // Stops here so a known sender gets exactly one answer, which is null if its
                    // model lacks the parameter.
                    return;
                }
            }
            // Collects at most one definition per model, keyed by that model's DataModelId.
            Dictionary<Guid, IParameterDefinition> retVal = null;
            if (this._dataModels != null)
            {
                retVal = new Dictionary<Guid, IParameterDefinition>();
                foreach (var dataModel in this._dataModels)
                {
                    var parameterDefinition = dataModel.Value?.GetParameterDefinition(args?.ParameterAddress);

                    if (parameterDefinition != null)
                    {
                        retVal.Add(dataModel.Value.DataModelId, parameterDefinition);
                    }
                }
                // No match anywhere yields null rather than an empty dictionary.
                if (!retVal.Any())
                {
                    retVal = null;
                }
            }
            requestMessageArgs?.AnswerMethod?.Invoke(retVal);
        }

        /// <summary>
        /// A scoped request returns the model's list as is, without the duplicate removal the
        /// merged branch applies.
        /// </summary>
        private void HandlePhysicalQuantitiesRequest(object sender, RequestMessageArgs<IEnumerable<IPhysicalQuantityDefinition>> requestMessageArgs)
        {
            if (sender is IHaveDataModelId iHaveDataModelId)
            {
                var dataModel = GetDataModel(iHaveDataModelId.DataModelId);
                if (dataModel != null)
                {
                    requestMessageArgs?.AnswerMethod?.Invoke(dataModel.GetPhysicalQuantities());
                    return;
                }
            }
            // The list starts empty, so even a null source still produces an empty, non-null
            // answer.
            var retVal = new List<IPhysicalQuantityDefinition>();
            var tmp = _dataModels?.SelectMany(x => x.Value?.GetPhysicalQuantities() ?? Array.Empty<IPhysicalQuantityDefinition>())?.ToList();
            if (tmp != null)
            {
                retVal.AddRange(tmp);
            }
            // Distinct uses the default equality of the definitions, so a quantity that several
            // models share appears once.
            retVal = retVal.Distinct().ToList();
            requestMessageArgs?.AnswerMethod?.Invoke(retVal);
        }

        private void HandleDataModelSavedRequest(object sender, RequestMessageArgs<bool> requestMessageArgs)
        {
            // True when every model reports saved; no models, or a null model, count as saved.
            requestMessageArgs?.AnswerMethod?.Invoke(_dataModels?.All(x => x.Value?.IsDataModelSaved ?? true) ?? true);
        }

        /// <summary>
        /// Answers the sender's model alone if stored, otherwise a merged list that keeps
        /// duplicates, unlike the enum, data type and physical quantity answers.
        /// </summary>
        private void HandleDiagnosisDefinitionsRequest(object sender, RequestMessageArgs<IEnumerable<IDiagnosisDefinition>> requestMessageArgs)
        {
            if (sender is IHaveDataModelId iHaveDataModelId)
            {
                var dataModel = GetDataModel(iHaveDataModelId.DataModelId);
                if (dataModel != null)
                {
                    requestMessageArgs?.AnswerMethod?.Invoke(dataModel.GetDiagnosisDefinitions());
                    return;
                }
            }
            // Each model's definitions are appended in dictionary order, with empty arrays
            // standing in for null results.
            requestMessageArgs?.AnswerMethod?.Invoke(_dataModels?.SelectMany(x => x.Value?.GetDiagnosisDefinitions() ?? Array.Empty<IDiagnosisDefinition>())?.ToList());
        }

        /// <summary>
        /// The scoped branch returns the model's own list; the merged branch below removes
        /// duplicates.
        /// </summary>
        private void HandleEnumDefinitionsRequest(object sender, RequestMessageArgs<IEnumerable<IEnumDataTypeDefinition>> requestMessageArgs)
        {
            if (sender is IHaveDataModelId iHaveDataModelId)
            {
                var dataModel = GetDataModel(iHaveDataModelId.DataModelId);
                if (dataModel != null)
                {
                    requestMessageArgs?.AnswerMethod?.Invoke(dataModel.GetEnumDefinitions());
                    return;
                }
            }
            // Starting from an empty list keeps the answer non-null.
            var retVal = new List<IEnumDataTypeDefinition>();
            var tmp = _dataModels?.SelectMany(x => x.Value?.GetEnumDefinitions() ?? Array.Empty<IEnumDataTypeDefinition>())?.ToList();
            if (tmp != null)
            {
                retVal.AddRange(tmp);
            }
            // Enum definitions shared by several models appear once, by default equality.
            retVal = retVal.Distinct().ToList();
            requestMessageArgs?.AnswerMethod?.Invoke(retVal);
        }

        /// <summary>
        /// Follows the same scoped-or-merged pattern as the enum definitions, including duplicate
        /// removal in the merged case.
        /// </summary>
        private void HandleDataTypeDefinitionsRequest(object sender, RequestMessageArgs<IEnumerable<IDataTypeDefinition>> requestMessageArgs)
        {
            if (sender is IHaveDataModelId iHaveDataModelId)
            {
                var dataModel = GetDataModel(iHaveDataModelId.DataModelId);
                if (dataModel != null)
                {
                    requestMessageArgs?.AnswerMethod?.Invoke(dataModel.GetDataTypeDefinitions());
                    return;
                }
            }
            // The merged list is built fresh for each request, so later changes to the models do
            // not affect an answer already given.
            var retVal = new List<IDataTypeDefinition>();
            var tmp = _dataModels?.SelectMany(x => x.Value?.GetDataTypeDefinitions() ?? Array.Empty<IDataTypeDefinition>())?.ToList();
            if (tmp != null)
            {
                retVal.AddRange(tmp);
            }
            // Removes data type definitions that several models share, by default equality.
            retVal = retVal.Distinct().ToList();
            requestMessageArgs?.AnswerMethod?.Invoke(retVal);
        }

        private void HandleDataModelDirtyRequest(object sender, RequestMessageArgs<bool> requestMessageArgs)
        {
            // True if at least one model has unsaved changes; with no models the answer is false.
            requestMessageArgs?.AnswerMethod?.Invoke(_dataModels?.Any(x => x.Value?.IsDataModelDirty ?? false) ?? false);
        }
    }
}
