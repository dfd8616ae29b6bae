using Zallevia.Common.Contract;
using System;
using System.Threading.Tasks;

namespace Zallevia.CoDeSys.Contract.View
{
    /// <summary>
    /// MainForm of the IDE. This interface gives access to basic UI functionalities like bring the Form to front/back,
    /// making it visible/invisible, etc.
    /// </summary>
    public interface ICdsMainForm
    {
        /// <summary>
        /// Shows the main form. No window handles will be moved or resized. Use <see cref="SetPositionAsync"/> to
        /// set the location of the <see cref="MainForm"/>.
        /// </summary>
        Task ShowAsync();
        /// <summary>
        /// Activates the main form: The form will be shown in forground and activated (focus).
        /// </summary>
        Task ActivateAsync();
        /// <summary>
        /// Brings the <see cref="MainForm"/> to front.
        /// </summary>
        Task BringToFrontAsync();
        /// <summary>
        /// Makes the <see cref="MainForm"/> invisible.
        /// </summary>
        Task HideAsync();
        /// <summary>
        /// Opens the devices view.
        /// </summary>
        /// <param name="guidsToSelect">device identificators to select after openening the view. If this parameter is
        /// <c>null</c> or empty, no devices will be selected.</param>
        Task OpenDevicesViewAsync(Guid[] guidsToSelect);
        /// <summary>
        /// Retrieves information whether the <see cref="MainForm"/> is currently visible or not.
        /// </summary>
        bool Visible { get; }
    }
}
