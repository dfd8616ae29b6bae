using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// Overall validity state of a transition table.
    /// </summary>
    public enum TransitionTableErrorType
    {
        /// <summary> Transition table has no errors </summary>
        None,

        /// <summary> Transition table has the wrong amount of transitions</summary>
        DataSetElementsCountNotEqual,

        /// <summary> Transition table has no valid transition </summary>
        NoTransitionAvailable,

        /// <summary> Something is wrong with the parameters</summary>
        TransitionParametersMissing
    }

    /// <summary>  A view on the whole transition table that shall be exchanged with the device. The goal is to have a coherent view and not the CMMT-AS specific parameter loader approach (one slot at once) </summary>
    public interface ITransitionTable
    {
        #region Public Events

        event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when transitions are added or removed; it is held back between SuspendEventing
        /// and ResumeEventing.
        /// </summary>
        event EventHandler TransitionListChanged;

        #endregion Public Events
        #region Public Properties

        //Info from xml
        ushort MaxCount { get; }
        /// <summary>
        /// Holds at most MaxCount entries.
        /// </summary>
        IReadOnlyList<ITransition> TransitionList { get; }

        TransitionTableErrorType TransitionTableErrorType { get; }

        /// <summary>
        /// The transition types that may be created.
        /// </summary>
        IEnumerable<EnumEntry> LegalTransitionEnumPosibilities { get; }
        /// <summary>
        /// Describes the description parameter, which is internal to the tool.
        /// </summary>
        IInternalParameterInfo TransitionDescriptionParameterInfo { get; }

        #endregion Public Properties

        #region Local functions

        /// <summary>Creates a new, empty transition of the given enum type </summary>
        ITransition CreateNewTransition(EnumEntry transitionEnumEntry, uint? dataRowId = null);

        /// <summary>
        /// Returns a copy; pass it to AddOrUpdateTransition to apply changes.
        /// </summary>
        ITransition GetCopyOfTransition(uint i);

        /// <summary>
        /// Replaces a transition that matches, otherwise adds it; the bool reports whether the call
        /// took effect.
        /// </summary>
        bool AddOrUpdateTransition(ITransition newTransition);

        /// <summary> Removes a transition </summary>
        bool RemoveTransition(ITransition transitionToRemove);

        /// <summary>
        /// Builds the table.
        /// </summary>
        void Initialise();
        #endregion

        #region Suspend/Resume Eventing

        /// <summary>
        /// When adding a lot parameters, eventing needs to be supressed -> SuppressEventing()
        /// When done - Resume Eventing
        /// </summary>
        void SuspendEventing();

        /// <summary>
        /// Resumes the eventing that was suspended by SuspendEventing().
        /// </summary>
        void ResumeEventing();

        #endregion Suspend/Resume Eventing
    }

    /// <summary>
    /// Callback through which a transition reports its changes back to its table.
    /// </summary>
    public interface ITransitionTableNotifier
    {
        /// <summary>
        /// Called by a transition when it has changed.
        /// </summary>
        void NotifyTransitionChanged(ITransition transition);
    }
}
