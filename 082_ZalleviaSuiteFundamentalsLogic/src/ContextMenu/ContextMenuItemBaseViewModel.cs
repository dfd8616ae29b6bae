/*
 * Holds the data for one context menu entry: label, sort order, command, the context object it
 * applies to, an optional key gesture and icon, and child entries. Missing children become an
 * empty list. A missing icon is replaced by an image built from the Transparent bytes, so
 * consumers can read Items and Icon without null checks. IsVisible starts true, and only
 * properties with setters can change later.
 */
using Zallevia.SuiteUI.PlugInSide.Annotations;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Zallevia.SuiteFundamentals.Logic.ContextMenu
{
    public class ContextMenuItemBaseViewModel: INotifyPropertyChanged
    {
        public ContextMenuItemBaseViewModel(string label,  int orderId, ICommand command, object context, KeyGesture gesture = null, BitmapImage icon = null, IEnumerable<ContextMenuItemBaseViewModel> children = null)
        {
            Label = label;
            OrderId = orderId;
            Command = command;
            
            // ToList copies the children, so later changes to the caller's sequence don't reach
            // Items.
            var items = children?.ToList();
            Items = items ?? new List<ContextMenuItemBaseViewModel>();
            Icon = icon != null ? icon : GetTransparentIcon();
            Context = context;
            IsVisible = true;
            Gesture = gesture;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Builds a new image on each call from a fresh MemoryStream. StreamSource must be set
        /// between BeginInit and EndInit for BitmapImage to load it.
        /// </summary>
        BitmapImage GetTransparentIcon()
        {
            BitmapImage image = new BitmapImage();

            var mem = new MemoryStream(Transparent);
            image.BeginInit();
            image.StreamSource = mem;
            image.EndInit();

            return image;
        }

        #region backing storage

        static readonly byte[] Transparent = new byte[] // 1x1 Transparent GIF
        {
            0x47, 0x49, 0x46, 0x38, 0x39, 0x61, 0x01, 0x00, 0x01, 0x00, 0x81, 0x00, 0x00, 0xff, 0xff, 0xff,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x21, 0xff, 0x0b, 0x4e, 0x45, 0x54, 0x53,
            0x43, 0x41, 0x50, 0x45, 0x32, 0x2e, 0x30, 0x03, 0x01, 0x01, 0x00, 0x00, 0x21, 0xf9, 0x04, 0x01,
            0x00, 0x00, 0x00, 0x00, 0x2c, 0x00, 0x00, 0x00, 0x00, 0x01, 0x00, 0x01, 0x00, 0x00, 0x08, 0x04,
            0x00, 0x01, 0x04, 0x04, 0x00, 0x3b
        };
        #endregion

        public bool IsVisible { get; set; }

        public KeyGesture Gesture { get; set; }

        public string GestureText
        {
            get
            {
                // Null when no gesture is set; otherwise the gesture is formatted for the current
                // UI culture.
                return Gesture?.GetDisplayStringForCulture(System.Globalization.CultureInfo.CurrentUICulture);
            }
        }

        public object Context { get; }

        public string Label { get; }

        public int OrderId { get; }

        public ICommand Command { get; }

        public BitmapImage Icon { get; }

        public List<ContextMenuItemBaseViewModel> Items { get;  }

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
