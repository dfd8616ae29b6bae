using System;
using Zallevia.Scan.Communication;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan
{
    /// <summary>
    /// Defines the view for comport selection.
    /// </summary>
    public interface IComPortSelectionView : IDialogView, IDisposable
    {
        /// <summary>
        /// Gets or sets the interface type.
        /// </summary>
        /// <value>
        /// The interface type.
        /// </value>
        InterfaceType InterfaceType { get; set; }

        /// <summary>
        /// Gets the selected com port.
        /// </summary>
        Interface SelectedComPort { get; }

        /// <summary>
        /// Gets or sets the start position.
        /// </summary>
        /// <value>
        /// The start position.
        /// </value>
        DialogStartPosition StartPosition { get; set; }
    }
}
