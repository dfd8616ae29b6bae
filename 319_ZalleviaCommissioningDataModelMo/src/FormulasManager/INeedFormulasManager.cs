/*
 * Lets a consumer be handed a delegate that returns the formulas manager instance.
 */
using System;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Formulas;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.FormulasManager
{
    public interface INeedFormulasManager
    {
        Func<IFormulasManager> FormulasManager { get; set; }
    }
}
