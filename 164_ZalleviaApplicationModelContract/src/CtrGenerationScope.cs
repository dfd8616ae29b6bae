/*
 * Scope values for generation: one element, one definition, or the whole application.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    [Serializable]
    public enum CtrGenerationScope
    {
        Element,
        Definition,
        Application,
    }
}
