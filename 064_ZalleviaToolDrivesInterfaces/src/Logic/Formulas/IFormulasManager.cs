/*
 * Declares the formulas manager. DisableFormulas and EnableFormulas take a DisableStateToken, and
 * FormulasAreDisabled reports the state. ExecuteWhenFormulasAreEnabled hands over an action tied
 * to that state. The formula list, two named formulas and a token history with HistoryMaxCount are
 * read back.
 */
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using System;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.Logic.Formulas
{
    public interface IFormulasManager : IManager, INeedDataModel, INeedArchitectureSpecific, INeedCommunication, INeedMessenger, INeedInitialise, IDisposable
    {
        void DisableFormulas(DisableStateToken disableStateHolder);
        void EnableFormulas(DisableStateToken disableStateHolder);

        IFormula UniversalTraceReverseFormula { get; }
        IFormula ActiveUserUnitFormula { get; }
        bool FormulasAreDisabled { get; }

        IReadOnlyList<DisableStateToken> DisableStateHoldersChacheHistory { get; }

        IReadOnlyList<IFormula> Formulas { get; }

        int HistoryMaxCount { get; }

        void ExecuteWhenFormulasAreEnabled(Action action);
    }
}
