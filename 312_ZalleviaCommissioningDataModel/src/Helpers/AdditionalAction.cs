/*
 * Holds the key text, value text, unit, raw value, message text, optional action and
 * close-on-click flag for one entry. Changing the key text, value text, unit or raw value raises a
 * property-changed notification through the base's OnPropertyChanged. The message text and the
 * close flag are fixed at construction, and the action is cleared when managed resources are
 * disposed.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.DataModel.Interfaces;

namespace Zallevia.Commissioning.DataModel.Helpers
{
	/// <summary>
	/// AdditionalAction for Tooltip adorner details.
	/// </summary>
	/// <seealso cref="Zallevia.Commissioning.Common.ObservableBase" />
	/// <seealso cref="Zallevia.Commissioning.DataModel.Interfaces.IAdditionalAction" />
	public class AdditionalAction : ObservableBase, IAdditionalAction
	{
		public AdditionalAction(string keyText, string valueText, string unit, object rawValue, string messageText, Action execute, bool closeAdornerOnClick)
		{
			// Assignments go through the property setters, so a notification fires for each of the
			// four notifying properties even during construction.
			KeyText = keyText;
			ValueText = valueText;
			Unit = unit;
			RawValue = rawValue;
			MessageText = messageText;
			Execute = execute;
			CloseAdornerOnClick = closeAdornerOnClick;
		}

		/// <summary>
		/// Derived from RawValue on every read, so it is null while RawValue is null; assigning
		/// RawValue raises a notification for RawValue only, not for ValueType.
		/// </summary>
		public Type ValueType => RawValue?.GetType();

		private string _keyText;
		public string KeyText
		{
			get { return _keyText; }
			set { _keyText = value; OnPropertyChanged(nameof(KeyText)); }
		}

		private string _valueText;
		public string ValueText
		{
			get { return _valueText; }
			set { _valueText = value; OnPropertyChanged(nameof(ValueText)); }
		}

		private string _unit;
		public string Unit
		{
			get { return _unit; }
			set { _unit = value; OnPropertyChanged(nameof(Unit)); }
		}

		private object _rawValue;
		public object RawValue
		{
			get { return _rawValue; }
			set { _rawValue = value; OnPropertyChanged(nameof(RawValue)); }
		}
		
		public bool CloseAdornerOnClick { get; }

		public string MessageText { get; }

		public Action Execute { get; private set; }

		protected override void DisposeManaged()
		{
			base.DisposeManaged();
			// Dropping the delegate releases whatever it captured; Execute is null after disposal,
			// so callers must check it before invoking.
			Execute = null;
		}
	}
}
