namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels {
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// An internal interface that allows the axis page userpage to allow axis
    /// specific querrs and internal access.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes", Justification = "Compiler generated.")]
    internal interface IAxisPage {
        /// <summary>
        /// An index of the axis this page is supposed to handle.
        /// </summary>
        int AxisIndex { get; }
    }
}
