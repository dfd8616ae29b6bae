/*
 * Holds one selected bit of a signal for display: its base address, its bit index and its display
 * name, all set once in the constructor.
 */
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfiguration.ViewModels
{
    public class SelectedBitViewModel : ViewModelBase
    {
        public IAddress BaseAddress { get; }

        public byte BitIndex { get; }

        public string Name { get; }

        public SelectedBitViewModel(IAddress baseAddress, byte bitIndex, string name)
        {
            BaseAddress = baseAddress;
            BitIndex = bitIndex;
            Name = name;
        }
    }
}
