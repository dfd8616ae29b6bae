/*
 * Tracks which callers currently hold formulas disabled, using a list of DisableStateToken objects
 * under one lock, and switches every formula in FormulaList on or off to match. DisableFormulas
 * adds a token and flags the formulas as disabled. EnableFormulas removes a token and, only when
 * no token remains, re-enables the formulas and runs the actions queued by
 * ExecuteWhenFormulasAreEnabled. Each real switch is timed and reported through the Messenger.
 * Initialise rebuilds FormulaList through the subclass's InitialiseFormulas, but only once the
 * Messenger and the data model and architecture delegates are available.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Logic.ErrorHandling;
using Zallevia.Tool.Drives.Interfaces.Logic.Formulas;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.LogicBase.DriveComponents.DriveTechnology;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Drives.LogicBase.Parameters;
using Zallevia.Tool.Drives.LogicDisplayText.Strings;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Newtonsoft.Json;

namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
    public abstract class FormulasManager : IFormulasManager
    {
        private IMessenger _messenger;
        public IMessenger Messenger
        {
            get { return _messenger; }
            set
            {
                // Assigning the same messenger again is ignored.
                if (Equals(_messenger, value))
                {
                    return;
                }

                _messenger = value;
            }
        }

        public DataModelRequestDelegate DataModelRequestDelegate { get; set; }
        public CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }
        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }

        /// <summary>
        /// Does nothing until Messenger and the data model and architecture delegates return
        /// non-null, so callers can invoke it again after setting them.
        /// </summary>
        public void Initialise()
        {
            TryInitialiseFormulas();
        }

        public abstract IFormula UniversalTraceReverseFormula { get; protected set; }
        public abstract IFormula ActiveUserUnitFormula { get; protected set; }
        
        /// <summary>
        /// Sets the size of the visible token history and the trim threshold used in
        /// DisableFormulas.
        /// </summary>
        public int HistoryMaxCount => 100;

        /// <summary>
        /// Holds actions queued while formulas are disabled; it is guarded by the
        /// _disableStateHolders lock, not by its own lock.
        /// </summary>
        private List<Action> _postEnabledExecuteActions = new List<Action>();
        public void ExecuteWhenFormulasAreEnabled(Action action)
        {
            // The disabled check and the enqueue take the lock separately, so the state can change
            // between them.
            if (FormulasAreDisabled)
            {
                lock (_disableStateHolders)
                {
                    _postEnabledExecuteActions.Add(action);
                }
            }
            else
            {
                action.Invoke();
            }
        }

        /// <summary>
        /// Holds the active disable tokens. A token added twice stays listed until it is removed
        /// twice, because List.Remove drops only one match. This list is also the lock object for
        /// the history and the queued actions.
        /// </summary>
        private readonly List<DisableStateToken> _disableStateHolders = new List<DisableStateToken>();
        /// <summary>
        /// Grows by one per DisableFormulas call and is never shortened by EnableFormulas, so it
        /// records past disables rather than current ones.
        /// </summary>
        private readonly List<DisableStateToken> _disableStateHoldersChacheHistory = new List<DisableStateToken>();

        public FormulasManager(ILogic logic)
        {
            Logic = logic;
        }

        /// <summary>
        /// Enables Formulas after a given DisableStateToken is removed. Also evaluates all postponed formula calculations.
        /// </summary>
        /// <param name="disableStateHolder">The DisableStateToken.</param>
        public void EnableFormulas(DisableStateToken disableStateHolder)
        {
            List<Action> actionsHolder = null;
            long timeStampStart;
            lock (_disableStateHolders)
            {
                // A token that is not in the list is not rejected: the trigger, the log message
                // and the re-enable still run, which re-enables formulas if the list is already
                // empty.
                _disableStateHolders.Remove(disableStateHolder);
                // Passes true only when this removal left no token, meaning it was the last
                // holder.
                disableStateHolder.TriggerRemovedFromList(_disableStateHolders.Count == 0);

                string message = "Formulas Enabled by " + disableStateHolder + "; DisableStateHolder Count = " + _disableStateHolders.Count;

                Messenger?.Send(MessageTypeDefines.LoggingMethodType,
                    new TextMessageArgs(message, LoggingLevel.Full, message));

                // Another holder still needs formulas disabled, so nothing is re-enabled and the
                // queued actions stay queued.
                if (_disableStateHolders.Any())
                {
                    Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs("Formula Enabled, aborted", LoggingLevel.Full, "Formula Enabled, aborted"));
                    return;
                }

                // The queue is copied and cleared inside the lock, and the copy is run after the
                // lock is released, so queued actions can call back into this manager without the
                // lock being held.
                actionsHolder = _postEnabledExecuteActions?.ToList();
                _postEnabledExecuteActions?.Clear();

                timeStampStart = DateTime.Now.Ticks;

                foreach (IFormula formula in FormulaList)
                {
                    formula.FormulaIsDisabled = false;
                }
            }

            actionsHolder?.ForEach(x => { x?.Invoke(); });

            var timeStampFormulasEnabled = DateTime.Now.Ticks;

            // The measured span runs from inside the lock, through the re-enable loop and all
            // queued actions, to this point.
            var timeMeasureInformation = new TimeMeasureInformation(timeStampStart, timeStampFormulasEnabled,nameof(EnableFormulas));

            Messenger?.Send(MessageTypeDefines.DataLoadingTime,
                new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Minimal, timeMeasureInformation.DisplayText));
        }

        public bool FormulasAreDisabled
        {
            get
            {
                lock (_disableStateHolders)
                {
                    return _disableStateHolders.Any();
                }
            }
        }

        /// <summary>
        /// Gets the logic object, which owns this FormulasManager.
        /// </summary>
        protected ILogic Logic { get; }

        public IReadOnlyList<DisableStateToken> DisableStateHoldersChacheHistory
        {
            get
            {
                lock (_disableStateHolders)
                {
                    // Returns at most the last HistoryMaxCount tokens. For example, with 150
                    // entries it returns GetRange(50, 100), and with 30 entries it returns
                    // GetRange(0, 30).
                    return new ReadOnlyCollection<DisableStateToken>(_disableStateHoldersChacheHistory.GetRange(Math.Max(0, _disableStateHoldersChacheHistory.Count - HistoryMaxCount), Math.Min(_disableStateHoldersChacheHistory.Count, HistoryMaxCount)));
                }
            }
        }
        
        /// <summary>
        /// Wraps the live list, so later changes to FormulaList show through the returned view.
        /// </summary>
        public IReadOnlyList<IFormula> Formulas => new ReadOnlyCollection<IFormula>(FormulaList);
        protected IList<IFormula> FormulaList { get; } = new List<IFormula>();

        public void DisableFormulas(DisableStateToken disableStateHolder)
        {
            lock (_disableStateHolders)
            {
                _disableStateHolders.Add(disableStateHolder);
                _disableStateHoldersChacheHistory.Add(disableStateHolder);
                // Once the history exceeds 200 entries, the oldest 100 are dropped, leaving 101.
                // This keeps the history between 101 and 200 entries, and the getter exposes only
                // the last 100.
                if (_disableStateHoldersChacheHistory.Count > HistoryMaxCount*2)
                {
                    _disableStateHoldersChacheHistory.RemoveRange(0, HistoryMaxCount);
                }
                // Passes true when every listed token is this one, usually because it is the first
                // holder.
                disableStateHolder.TriggerAddedToList(_disableStateHolders.All(x => x == disableStateHolder));

                string message = "Formulas Disabled by " + $"{disableStateHolder}" + "; DisableStateHolder Count = " + _disableStateHolders.Count;

                Messenger?.Send(MessageTypeDefines.LoggingMethodType,
                    new TextMessageArgs(message, LoggingLevel.Full, message));
            }

            // Skips the loop and the timing message when every formula is already disabled. This
            // includes an empty FormulaList, because All returns true for an empty sequence.
            if (FormulaList.All(x => x?.FormulaIsDisabled == true))
            {
                return;
            }

            var timeStampStart = DateTime.Now.Ticks;

            // Unlike the enable loop, this loop runs outside the lock and tolerates null entries.
            foreach (var formula in FormulaList)
            {
                if (formula is null
                 || formula.FormulaIsDisabled == true)
                {
                    continue;
                }

                formula.FormulaIsDisabled = true;
            }

            var timeStampFormulasEnabled = DateTime.Now.Ticks;

            var timeMeasureInformation = new TimeMeasureInformation(timeStampStart, timeStampFormulasEnabled,nameof(DisableFormulas));

            Messenger?.Send(MessageTypeDefines.DataLoadingTime,
                new DataMessageArgs<TimeMeasureInformation>(timeMeasureInformation, LoggingLevel.Minimal, timeMeasureInformation.DisplayText));
        }

        /// <summary>
        /// CommunicationRequestDelegate is not part of this readiness check.
        /// </summary>
        private void TryInitialiseFormulas()
        {
            if (Messenger is null ||
                DataModelRequestDelegate?.Invoke() is null ||
                ArchitectureSpecificRequestDelegate?.Invoke() is null)
            {
                return;
            }

            // Existing formulas are disposed and removed before the subclass fills FormulaList
            // again, so each rebuild starts from an empty list.
            foreach (var formula in FormulaList)
            {
                formula.Dispose();
            }

            FormulaList.Clear();

            InitialiseFormulas();
        }

        protected abstract void InitialiseFormulas();

        /// <summary>
        /// Disposes the formulas but leaves them in FormulaList.
        /// </summary>
        public void Dispose()
        {
            foreach (var formula in FormulaList)
            {
                formula.Dispose();
            }
        }

        public abstract void SuspendEventing();
        public abstract void ResumeEventing();
    }
}
