using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.Formulas
{
    /// <summary>
    /// Gives ordered read access to the formulas and runs batch changes with formulas briefly
    /// disabled.
    /// </summary>
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public interface IFormulasManager : IManager, IDisposable, INeedMessenger, INeedInitialization, INeedDataModels, IDisablable
    {
        IReadOnlyList<IFormula> Formulas { get; }

        /// <summary>
        /// Executes an action only if the formulas are enabled, otherwise exits immediately
        /// 
        /// Prior to execution of the action, the formulas are disabled and afterwards enabled again.
        /// That way, they will not output intermediate values to the velocity settings on the UI.
        /// </summary>
        /// <param name="action"></param>
        void ExecuteWhenFormulasAreEnabled(Action action);
    }
}
