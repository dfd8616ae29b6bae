using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using Zallevia.Plugin.UI.Controls.Helper;
using Zallevia.Plugin.UI.Controls.Interfaces;
using Zallevia.Plugin.UI.Controls.ModuleCatalog.ViewModels;

namespace Zallevia.Plugin.UI.Controls.Terminal
{
    /// <summary>
    /// One module of the terminal as the terminal controls and the terminal view model show it. Its image is built from the
    /// module's XAML markup; a module whose image holds an element tagged "Placeholder" can take a slot-in there.
    /// </summary>
    public class Module : IModule, INotifyPropertyChanged
    {
        public const string PlaceholderTag = "Placeholder";

        private FrameworkElement _deviceImage;
        private IModule _slotIn;
        private bool _isSlotIn;
        private bool _isMouseOverPlaceholder;
        private bool _signalReplaceDrop;
        private MousePositionWithinModule _positionOnDrag;
        private string _name;
        private ushort? _apAddress;

        public Module(byte[] imageBytes, string orderCode, uint partNumber, string description, string name, ushort? apAddress = null)
        {
            ImageBytes = imageBytes;
            OrderCode = orderCode;
            PartNumber = partNumber;
            Description = description;
            Name = name;
            ApAddress = apAddress;
        }

        /// <summary>A copy of another module (its data and slot-in flag, not its slot-in or image).</summary>
        public Module(IModule module)
            : this(module is Module m ? m.ImageBytes : (module as CatalogModuleProductViewModel)?.CatalogModuleProduct.Image,
                module.OrderCode,
                module is Module p ? p.PartNumber : (module as CatalogModuleProductViewModel)?.CatalogModuleProduct.PartNumber ?? 0,
                module is Module d ? d.Description : (module as CatalogModuleProductViewModel)?.CatalogModuleProduct.Description,
                module is Module n ? n.Name : (module as CatalogModuleProductViewModel)?.Name,
                (module as Module)?.ApAddress)
        {
            _isSlotIn = module.IsSlotIn;
        }

        public Module(CatalogModuleProductViewModel catalogItem)
            : this((IModule)catalogItem)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public byte[] ImageBytes { get; }

        public string OrderCode { get; }

        public uint PartNumber { get; }

        public string Description { get; }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public ushort? ApAddress
        {
            get => _apAddress;
            set => Set(ref _apAddress, value);
        }

        /// <summary>The module's image (null when it has no markup or the markup can't be read).</summary>
        public FrameworkElement DeviceImage =>
            _deviceImage ??= ImageBytes == null ? null : ImageHelper.CreateImageObject(ImageBytes, ImageType.XamlMarkup);

        /// <summary>The element of the image where a slot-in is shown, or null.</summary>
        public FrameworkElement Placeholder =>
            DeviceImage == null ? null : ImageHelper.FindChildByTag(DeviceImage, PlaceholderTag) as FrameworkElement;

        public IModule SlotIn => _slotIn;

        object IModule.Placeholder => Placeholder;

        public bool HasSlotIn => _slotIn != null;

        public bool IsSlotIn
        {
            get => _isSlotIn;
            set => Set(ref _isSlotIn, value);
        }

        public bool IsMouseOverPlaceholder
        {
            get => _isMouseOverPlaceholder;
            set => Set(ref _isMouseOverPlaceholder, value);
        }

        /// <summary>Where the mouse is over this module while something is dragged over it.</summary>
        public MousePositionWithinModule PositionOnDrag
        {
            get => _positionOnDrag;
            set => Set(ref _positionOnDrag, value);
        }

        /// <summary>Shows that a drop would replace this module.</summary>
        public bool SignalReplaceDrop
        {
            get => _signalReplaceDrop;
            set => Set(ref _signalReplaceDrop, value);
        }

        public void SetSlotIn(IModule slotIn)
        {
            _slotIn = slotIn;
            OnPropertyChanged(nameof(SlotIn));
            OnPropertyChanged(nameof(HasSlotIn));
        }

        public void ClearSlotIn()
        {
            SetSlotIn(null);
        }

        public override string ToString() => Name ?? OrderCode;

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value))
            {
                return;
            }

            field = value;
            OnPropertyChanged(propertyName);
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
