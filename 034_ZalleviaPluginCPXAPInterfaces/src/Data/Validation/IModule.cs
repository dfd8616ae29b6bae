namespace Zallevia.Plugin.UI.Controls.Interfaces
{
    // A module of the terminal: the terminal validator and the messages take the terminal's modules as IModule, the terminal
    // controls implement it. It is declared here, under the UI controls' namespace, because the UI controls reference
    // these interfaces.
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
