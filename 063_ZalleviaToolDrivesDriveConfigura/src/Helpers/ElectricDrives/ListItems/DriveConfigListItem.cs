/*
 * Base for the typed list items: subclasses supply Parent and DisplayName. Equality and hashing go
 * by Parent alone, so two items wrapping equal parents are equal.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Zallevia.Tool.Drives.DriveConfiguration.Helpers.ElectricDrives.ListItems
{
	public abstract class DriveConfigListItem<TType> : INotifyPropertyChanged
	{
		public abstract TType Parent { get; }
		public abstract string DisplayName { get; }

		private bool _isRecommended = false;
		public bool IsRecommended
		{
			get => _isRecommended;
			set
			{
				// Raises PropertyChanged on every set, even when the value does not change.
				_isRecommended = value;
				OnPropertyChanged(nameof(IsRecommended));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public override bool Equals(object obj)
		{
			if (!(obj is DriveConfigListItem<TType> other))
			{
				return false;
			}
			return Equals(Parent, other.Parent);
		}

		public override int GetHashCode()
		{
			return Parent.GetHashCode();
		}

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
