using Zallevia.Commissioning.Modules.Trace.Interfaces;
using SciChart.Charting.Model.DataSeries;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations
{
    public class PointMetadata : IPointMetadata, INotifyPropertyChanged
    {
        /// <summary>
        /// Represents the metadata to be used when a new point is created
        /// In our case only a recording series Value needs to be stored
        /// </summary>
        private bool _isSelected;
        private IDataValue _tag;

        public IDataValue Tag
        {
            get => this._tag;

            set
            {
                this._tag = value;
                this.OnPropertyChanged(nameof(this.Tag));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This property is required by the IPointMetadata interface
        /// </summary>
        public bool IsSelected
        {
            get => this._isSelected;

            set
            {
                this._isSelected = value;
                this.OnPropertyChanged(nameof(this.IsSelected));
            }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
