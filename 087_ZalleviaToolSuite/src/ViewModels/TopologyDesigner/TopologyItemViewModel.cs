/*
 * Holds the view model for one item on the topology designer canvas, adding an image key, size and
 * a detail sidebar to the base item's id, parent and position. ImageKey, Width and Height raise
 * PropertyChanged only when their value actually changes. Each item builds its own
 * TopologyItemDetailViewModel from the same SystemInstances it receives. VerificationCommand
 * changes the string array passed to it in place.
 */
using System;
using System.Windows.Input;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
    public class TopologyItemViewModel : TopologyItemViewModelBase
    {
        protected readonly SystemInstances _systemInstances;
        private string _imageKey;
        private double _width;
        private double _height;
        private TopologyItemDetailViewModel _detail;

        public MetaData MetaData { get; } = new MetaData();

        /// <summary>
        /// Because the constructor is protected, only derived types can create items.
        /// </summary>
        protected TopologyItemViewModel(SystemInstances systemInstances, int id, TopologyDesignerViewModel parent, double left, double top) : base(id, parent, left, top)
        {
            _systemInstances = systemInstances;
            // Both fields start at 0, so assigning 100 counts as a change and raises a
            // notification for each.
            Width = Height = 100;
            Detail = new TopologyItemDetailViewModel(systemInstances);
        }

        public TopologyItemDetailViewModel Detail
        {
            get
            {
                return _detail;
            }
            private set
            {
                _detail = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The getter is expression-bodied, so every read of the property builds a new
        /// RelayCommand.
        /// </summary>
        public ICommand VerificationCommand => new RelayCommand(new Action<object>(o =>
        {
            // Any parameter that is not a string array is ignored. An empty array reaches index 0
            // and throws IndexOutOfRangeException.
            if (!(o is string[] verificationCommand))
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(verificationCommand[0]))
            {
                // The caller's array is changed in place; for example, {"  "} becomes {null}.
                verificationCommand[0] = null;
            }
        }));

        public string ImageKey
        {
            get { return _imageKey; }
            set
            {
                // The static Equals call handles null on either side and compares strings by
                // value.
                if (Equals(_imageKey, value)) return;
                _imageKey = value;
                OnPropertyChanged();
            }
        }

        public override double Width
        {
            get
            {
                return _width;
            }
            set
            {
                // The comparison is exact: 100.0000001 counts as a change, while NaN equals NaN,
                // so assigning NaN twice notifies only once.
                if (_width.Equals(value))
                {
                    return;
                }
                _width = value;
                OnPropertyChanged();
            }
        }

        public override double Height
        {
            get
            {
                return _height;
            }
            set
            {
                if (_height.Equals(value))
                {
                    return;
                }
                _height = value;
                OnPropertyChanged();
            }
        }
    }
}
