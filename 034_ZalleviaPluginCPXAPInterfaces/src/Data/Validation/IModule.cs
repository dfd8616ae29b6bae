namespace Zallevia.Plugin.UI.Controls.Interfaces
{
    // Declared nowhere in the checkout; written from its users: the terminal validator (036) and the messages (034) take the
    // terminal's modules as IModule, the terminal controls (045) implement it. It lives in this assembly, under the namespace
    // the code names, because the UI controls (045) reference these interfaces.
    public interface IModule
    {
        string OrderCode { get; }

        /// <summary>The slot-in module plugged into this one, or null.</summary>
        IModule SlotIn { get; }

        /// <summary>The place in the module's image that takes a slot-in, or null when it has none.</summary>
        object Placeholder { get; }

        bool IsSlotIn { get; }

        /// <summary>Takes the slot-in out of this module (the terminal's validation copies do so before a move).</summary>
        void ClearSlotIn();
    }

    /// <summary>How a terminal change is validated: a move or replace of the modules, or an added module.</summary>
    public enum TerminalConfigurationChangeMode
    {
        Normal,
        Add
    }
}
