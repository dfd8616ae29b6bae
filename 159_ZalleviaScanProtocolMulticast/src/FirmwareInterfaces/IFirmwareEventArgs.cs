using System;

namespace Zallevia.Scan.Protocol.Multicast.FirmwareInterfaces
{
    #region IFirmwareEventArgs
    /// <summary>
    /// Gets all needed data for the user to give him information about the current <see cref="FirmwareCommunicator.SequenceInformation"/>.
    /// </summary>
   public interface IFirmwareEventArgs
    {
        /// <summary>
        /// Gets the <see cref="DateTime"/> of the stepping.
        /// </summary>
       DateTime DateTime { get; }

        /// <summary>
        /// Gets the name of the step.
        /// </summary>
       string StepName { get; }

        /// <summary>
        /// Gets the additional info. Is always there for the item types <see cref="ItemTypes.Destination"/> and <see cref="ItemTypes.Warning"/> was occured. Otherwise null.
        /// </summary>
       string AdditionalInfo { get; } 

        /// <summary>
        /// Gets the step within the <see cref="StepName"/>, e.g. 5 for committing data.
        /// </summary>
        double Step { get; }


        /// <summary>
        /// Gets or sets the overall step.
        /// </summary>
        /// <value>The overall step.</value>
        double OverallStep { get; set; }

        /// <summary>
        /// Gets the item's type.
        /// </summary>
        ItemTypes ItemType { get; }

        /// <summary>
        /// Gets a value indicating whether the download or backup <see cref="CurrentActiveItem"/> is canceling.
        /// </summary>
        /// <value><c>true</c> if canceling; otherwise, <c>false</c>.</value>
       bool Canceling { get; }
    
        /// <summary>
        /// Gets or sets a value indicating whether [cancel the current step <see cref="CurrentActiveItem"/>].
        /// </summary>
        /// <value><c>true</c> if to cancel download or backup; otherwise, <c>false</c> (nothing happens, but also no exception).</value>
        /// <remarks>If cancel is used, then Canceling is true until the task is handled, e.g. the current download or backup item is undone.</remarks>
       bool Cancel { get; set; }
    }
    #endregion
}
