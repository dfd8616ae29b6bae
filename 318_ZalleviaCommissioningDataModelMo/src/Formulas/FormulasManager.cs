/*
 * Abstract base that owns the formulas a subclass creates and switches them on and off together
 * with the manager's own enabled state. Initialize builds the list once through CreateFormulas and
 * passes each new formula to the resolve-needs callback. Enable clears each formula's disabled
 * flag, then runs the actions queued by ExecuteWhenFormulasAreEnabled, and reports the elapsed
 * time through the Messenger. Disable sets the flag on every formula that is still enabled.
 * Assigning Messenger subscribes to data model added, removed and loaded messages, which are
 * forwarded to every formula that implements IRequireDataModelUpdates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.Common.Interfaces.TimeMeasurement;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Formulas;

namespace Zallevia.Commissioning.DataModel.Modules.Formulas
{
    /// <summary>
    /// IsDisabled, and the calls into Enable and Disable, come from DisablableBase.
    /// </summary>
    public abstract class FormulasManager :
        DisablableBase, IFormulasManager
    {
        #region Construction/Deconstruction

        protected FormulasManager(Action<object> resolveNeeds)
        {
            _resolveNeeds = resolveNeeds;
        }
        #endregion

        #region IFormulasManager
        private IList<IFormula> FormulaList { get; } = new List<IFormula>();

        /// <summary>
        /// Receives the data models as a function, so formulas can query the current set later, and
        /// receives the manager's disabled state at creation time.
        /// </summary>
        protected abstract IEnumerable<IFormula> CreateFormulas(Func<IEnumerable<IDataModel>> dataModels,
            IMessenger messenger, bool formulaIsDisabled);

        /// <summary>
        /// Guarded by _postEnabledExecuteActionsLock; it is drained and cleared only by Enable.
        /// </summary>
        private readonly List<Action> _postEnabledExecuteActions = new List<Action>();
        private readonly object _postEnabledExecuteActionsLock = new object();


        /// <summary>
        /// Executes the passed action as soon as the formulas are Enabled.
        /// This calls the action in the same thread, if the manager is enabled, or after the formulas have been enabled when <see cref="Enable"/> is called.
        /// </summary>
        public void ExecuteWhenFormulasAreEnabled(Action action)
        {
            // The state is read under the same lock that Enable holds while it drains the queue.
            bool queued;
            lock (_postEnabledExecuteActionsLock)
            {
                queued = IsDisabled;
                if (queued)
                {
                    _postEnabledExecuteActions.Add(action);
                }
            }
            if (!queued)
            {
                action?.Invoke();
            }
        }

        #region IMessenger

        private IMessenger _messenger;

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Assigning the same messenger again is ignored, which prevents the handlers from
                // being registered twice.
                if (Equals(_messenger, value))
                {
                    return;
                }
                // Unsubscribes from the old messenger before switching, so the handlers stay
                // registered with at most one messenger; assigning null only unsubscribes.
                _messenger?.Deregister<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelAdded, HandleDataModelAdded);
                _messenger?.Deregister<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelRemoved, HandleDataModelRemoved);
                _messenger?.Deregister<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, HandleDataModelLoaded);

                _messenger = value;

                _messenger?.Register<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, HandleDataModelLoaded);
                _messenger?.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelRemoved, HandleDataModelRemoved);
                _messenger?.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelAdded, HandleDataModelAdded);
            }
        }

        #endregion

        #region data set updates

        /// <summary>
        /// Forwards only to list members that implement IRequireDataModelUpdates; all other
        /// formulas are skipped.
        /// </summary>
        private void HandleDataModelAdded(object sender, DataMessageArgs<IDataModel> args)
        {
            foreach (var formula in FormulaList.OfType<IRequireDataModelUpdates>())
            {
                formula.HandleDataModelAdded(args.Data);
            }
        }

        private void HandleDataModelRemoved(object sender, DataMessageArgs<IDataModel> args)
        {
            foreach (var formula in FormulaList.OfType<IRequireDataModelUpdates>())
            {
                formula.HandleDataModelRemoved(args.Data);
            }
        }

        private void HandleDataModelLoaded(object sender, DataModelLoadedMessageArgs args)
        {
            foreach (var formula in FormulaList.OfType<IRequireDataModelUpdates>())
            {
                // The data model is taken from the message sender; when the sender is not an
                // IDataModel, formulas receive null.
                formula.HandleDataModelLoaded(sender as IDataModel, args);
            }
        }

        #endregion

        #region INeedDataModels
        public Func<IEnumerable<IDataModel>> DataModels { get; set; }
        #endregion

        #region INeedInitialization

        public bool IsInitialized { get; private set; }

        #endregion

        /// <summary>
        /// ReadOnlyCollection wraps the live list instead of copying it, so later changes to the
        /// list show through the returned object.
        /// </summary>
        public IReadOnlyList<IFormula> Formulas =>
            new ReadOnlyCollection<IFormula>(FormulaList);

        public void Initialize()
        {
            InitializeFormulas();
        }

        protected override void Enable()
        {
            List<Action> actions;
            // The queue is copied and cleared under the lock, and the copy runs afterwards outside
            // the lock.
            lock (_postEnabledExecuteActionsLock)
            {
                actions = _postEnabledExecuteActions?.ToList();
                _postEnabledExecuteActions?.Clear();
            }

            // The measured time covers both enabling the formulas and running the queued actions.
            var startUtc = DateTime.UtcNow.Ticks;
            foreach (var formula in FormulaList)
            {
                formula.FormulaIsDisabled = false;
            }
            // Queued actions run after every formula is enabled, on the thread that calls Enable;
            // null entries are skipped.
            actions?.ForEach(x => x?.Invoke());
            var endUtc = DateTime.UtcNow.Ticks;
            var timeMeasureInformation = new TimeMeasureInformation(startUtc, endUtc, nameof(Enable));
            Messenger?.Send(CommonMessageTypeDefines.SendTimeMeasureInformation, this,
                new DataMessageArgs<ITimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Debug,
                    timeMeasureInformation.DisplayText));
            Messenger?.Logger?.Debug($"{GetType().Name} enabled at {DateTime.UtcNow}");
        }

        protected override void Disable()
        {
            // All is true for an empty list or for a list where every formula is null or already
            // disabled; in that case no time measurement is sent.
            if (FormulaList.All(x => x?.FormulaIsDisabled ?? true))
            {
                Messenger?.Logger?.Debug("Formulas are already disabled, aborted");
                return;
            }

            var startUtc = DateTime.UtcNow.Ticks;
            foreach (var formula in FormulaList)
            {
                if (formula != null && formula.FormulaIsDisabled == false)
                {
                    formula.FormulaIsDisabled = true;
                }
            }
            var endUtc = DateTime.UtcNow.Ticks;
            var timeMeasureInformation = new TimeMeasureInformation(startUtc, endUtc, nameof(Disable));
            Messenger?.Send(CommonMessageTypeDefines.SendTimeMeasureInformation, this,
                new DataMessageArgs<ITimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Debug,
                    timeMeasureInformation.DisplayText));
            Messenger?.Logger?.Debug($"{GetType().Name} disabled at {DateTime.UtcNow}");
        }

        public virtual void SuspendNotifications()
        {
        }

        public virtual void ResumeNotifications()
        {
        }

        /// <summary>
        /// IsInitialized is set before any formula is created, so a nested Initialize call made
        /// from a resolve-needs callback returns without doing anything.
        /// </summary>
        private void InitializeFormulas()
        {
            if (!IsInitialized)
            {
                IsInitialized = true;
                // Disposes and clears any formulas already in the list before the new set is
                // built.
                foreach (var formula in FormulaList)
                {
                    formula.Dispose();
                }
                FormulaList.Clear();

                var formulas = CreateFormulas(DataModels, Messenger, IsDisabled);
                if (formulas != null)
                {
                    foreach (var formula in formulas)
                    {
                        FormulaList.Add(formula);
                        // Each formula is added to the list before its needs are resolved, in the
                        // order the subclass yields them.
                        _resolveNeeds?.Invoke(formula);
                    }
                }
            }
        }
        #endregion

        #region INeedResolveNeedsMethod

        private readonly Action<object> _resolveNeeds;

        #endregion

        #region IDisposable

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // Clearing the Messenger unsubscribes the data model handlers before the formulas are
            // disposed, so no further messages reach them.
            Messenger = null;

            foreach (var formula in FormulaList)
            {
                formula.Dispose();
            }
        }

        #endregion
    }
}
