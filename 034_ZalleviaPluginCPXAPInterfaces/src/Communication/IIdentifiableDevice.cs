/*
 * Switches a device's identification on or off. CanIdentify reports whether this is supported and
 * IsIdentificationEnabled reports the current setting; both can be observed through
 * INotifyPropertyChanged.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication
{
    using Zallevia.Commissioning.Common.Interfaces.Messenger;
    using Zallevia.Common.Contract;
    using Zallevia.Engp.Workflows;
    using Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData;
    using System.ComponentModel;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IIdentifiableDevice : INotifyPropertyChanged
    {
        bool CanIdentify
        {
            get;
        }

        bool IsIdentificationEnabled
        {
            get;
        }

        /// <summary>
        /// Pass true to enable and false to disable; the IResult reports whether the switch
        /// succeeded.
        /// </summary>
        Task<IResult> EnableIdentificationAsync(bool enableIdentification, CancellationToken ct = default(CancellationToken));
    }
}
