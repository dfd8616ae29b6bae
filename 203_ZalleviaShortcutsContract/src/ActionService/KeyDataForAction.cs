/*
 * Binds a key combination to an action Id, with a global flag.
 */
using System;

namespace Zallevia.Shortcuts.Contract.ActionService
{
    [Serializable]
    public struct KeyDataForAction
    {
        public KeyData KeyData { get; set; }

        public Guid ActionId { get; set; }

        public bool IsGlobal { get; set; }
    }
}
