/*
 * Keeps a list of transitions with a MaxCount, the legal transition types and the description
 * parameter info, and reports its state as a TransitionTableErrorType. Rows come from
 * CreateNewTransition or GetCopyOfTransition and can then be passed to AddOrUpdateTransition or
 * removed with RemoveTransition. TransitionListChanged and PropertyChanged report changes, and
 * SuspendEventing and ResumeEventing form a pair.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.Interfaces.Logic.RecordTable
{
    public interface ITransitionTable : INotifyPropertyChanged, IDisposable
    {
        event EventHandler TransitionListChanged;

        ushort MaxCount { get; }
        IReadOnlyList<ITransition> TransitionList { get; }

        TransitionTableErrorType TransitionTableErrorType { get; }

        IEnumerable<EnumEntry> LegalTransitionEnumPosibilities { get; }

        IInternalParameterInfo TransitionDescriptionParameterInfo { get; }

        ITransition CreateNewTransition(EnumEntry transitionEnumEntry, uint? dataRowId = null);

        /// <summary>
        /// Creates a copy with different TransitionTableId.
        /// </summary>
        ITransition GetCopyOfTransition(uint i);

        bool AddOrUpdateTransition(ITransition newTransition);

        bool RemoveTransition(ITransition transitionToRemove);

        void Initialise();
        void SuspendEventing();
        void ResumeEventing();

        IEnumerable<IToolParameter> GetAllToolParameters();
    }
}
