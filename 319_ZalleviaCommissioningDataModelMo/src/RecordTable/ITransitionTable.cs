using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.RecordTable
{
    /// <summary>
    /// Holds the transitions, at most MaxCount of them; edits go through AddOrUpdateTransition and
    /// RemoveTransition and raise TransitionListChanged.
    /// </summary>
    public interface ITransitionTable : IGetAllParameters, IParameterRelatedManager, INotifyPropertyChanged, IDisablable, IDisposable, ITransitionTableNotifier, INeedDataModels, INeedMessenger, INeedInitialization
    {
        /// <summary>
        /// Occurs when TransitionListChanged has changed.
        /// </summary>
        event EventHandler TransitionListChanged;

        /// <summary>
        /// Maximum number of Transitions.
        /// </summary>
        /// <value>
        /// The maximum count.
        /// </value>
        ushort MaxCount { get; }

        /// <summary>
        /// Gets the Transition list.
        /// </summary>
        /// <value>
        /// The Transition list.
        /// </value>
        IReadOnlyList<ITransition> TransitionList { get; }

        /// <summary>
        /// Gets the Transition table error type.
        /// </summary>
        /// <value>
        /// The Transition table error type.
        /// </value>
        TransitionTableErrorType TransitionTableErrorType { get; }

        /// <summary>
        /// Gets the Legal Transition enum entries.
        /// </summary>
        /// <value>
        /// The legal transitions.
        /// </value>
        IEnumerable<EnumEntry> LegalTransitionEnumEntries { get; }

        /// <summary>
        /// Gets the Transition description parameter definition.
        /// </summary>
        /// <value>
        /// The Transition description parameter definition.
        /// </value>
        IParameterDefinition TransitionDescriptionParameterDefinition { get; }

        /// <summary>
        /// Creates the new Transition.
        /// </summary>
        /// <param name="transitionDefinition">The Transition definition.</param>
        /// <param name="recordTransitionDefinitionFallbackEnumEntry">The Transition definition fallback enum entry.</param>
        /// <param name="transitionTableId">The Transition index.</param>
        ITransition CreateNewTransition(IRecordSetTransitionDefinition transitionDefinition, EnumEntry recordTransitionDefinitionFallbackEnumEntry, int? transitionTableId = null);

        /// <summary>
        /// Creates a copy of Transition.
        /// </summary>
        /// <param name="transitionTableId">The Transition index.</param>
        ITransition GetCopyOfTransition(int transitionTableId);

        /// <summary>
        /// Adds the or update Transition.
        /// </summary>
        /// <param name="newTransition">The new Transition.</param>
        int AddOrUpdateTransition(ITransition newTransition);

        /// <summary>
        /// Removes the Transition.
        /// </summary>
        /// <param name="transitionToRemove">The Transition to remove.</param>
        bool RemoveTransition(ITransition transitionToRemove);

        /// <summary>
        /// Suspends the notifications from being sent to anybody until ResumeNotifications is called
        /// The changes are applied directly and the PropertyChanged Notifications are only send at the time ResumeNotifications is called
        /// </summary>
        void SuspendNotifications();

        /// <summary>
        /// Triggers the buffered event and resumes the processing of notifications
        /// </summary>
        void ResumeNotifications();
    }
}
