using Zallevia.Commissioning.Common.Types;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Interfaces
{
    /// <summary>
    ///     Template user base class.
    /// </summary>
    public interface ITemplateUserBase : IHasUserWritable
    {
        /// <summary>
        ///     Gets a value indicating whether this instance has warnings.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance has warnings; otherwise, <c>false</c>.
        /// </value>
        bool HasWarnings { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance is valid.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </value>
        bool IsValid { get; }

        /// <summary>
        ///     Gets the address string.
        /// </summary>
        /// <value>
        ///     The address string.
        /// </value>
        string AddressString { get; }

        /// <summary>
        ///     Gets a value indicating whether this <see cref="ITemplateUserBase"/> is locked.
        /// </summary>
        /// <value>
        ///     <c>true</c> if locked; otherwise, <c>false</c>.
        /// </value>
        bool Locked { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance is user readable.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is user readable; otherwise, <c>false</c>.
        /// </value>
        bool IsUserReadable { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance is edited by user.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is edited by user; otherwise, <c>false</c>.
        /// </value>
        bool IsEditedByUser { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance is a safety parameter.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is a safety parameter; otherwise, <c>false</c>.
        /// </value>
        bool IsSafetyParameter { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance is a safety crc.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is a safety crc; otherwise, <c>false</c>.
        /// </value>
        bool IsSafetyCrc { get; }

        /// <summary>
        ///     Gets a value indicating whether [active value is different].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [active value is different]; otherwise, <c>false</c>.
        /// </value>
        bool ActiveValueIsDifferent { get; }

        /// <summary>
        ///     Gets a value indicating whether [is confirmed].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [is confirmed]; otherwise, <c>false</c>.
        /// </value>
        bool IsSafetyConfirmed { get; }

        /// <summary>
        ///     Gets a text describing the status (e.g.: "Online read error 1234").
        /// </summary>
        /// <value>
        ///     The status text.
        /// </value>
        string StatusText { get; }

        /// <summary>
        ///     Gets a value indicating whether the status text is visible.
        /// </summary>
        /// <value>
        ///     The is status text visible.
        /// </value>
        bool IsStatusTextVisible { get; }

        /// <summary>
        ///     Gets the color of the overlay icon.
        /// </summary>
        /// <value>
        ///     The color of the overlay icon.
        /// </value>
        Color OverlayIconColor { get; }

        /// <summary>
        ///     Gets the overlay icon key.
        /// </summary>
        /// <value>
        ///     The overlay icon key.
        /// </value>
        string OverlayIconKey { get; }
    }
}
