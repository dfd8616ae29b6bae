// An extra action offered beside a parameter value. The teach formulas of this part and the conflict formulas of the
// CMMT-AS logic (053) create it and update its texts in place; the UI (067) shows it through IAdditionalAction.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
    /// <summary>An action shown beside a value: its texts, the raw value it offers and what a click runs.</summary>
    public class AdditionalAction : IAdditionalAction, IDisposable
    {
        private string _keyText;
        private string _valueText;
        private string _unit;
        private object _rawValue;

        public AdditionalAction(string keyText, string valueText, string unit, object rawValue, string messageText, Action execute,
            bool closeAdornerOnClick = true)
        {
            _keyText = keyText;
            _valueText = valueText;
            _unit = unit;
            _rawValue = rawValue;
            MessageText = messageText;
            Execute = execute;
            CloseAdornerOnClick = closeAdornerOnClick;
        }

        /// <summary>The form the conflict formulas use: the key text, the text naming what the action changes, the action.</summary>
        public AdditionalAction(string keyText, string additionalInfoString, Action action)
            : this(keyText, null, null, null, additionalInfoString, action)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string KeyText
        {
            get => _keyText;
            set => Set(ref _keyText, value);
        }

        public string ValueText
        {
            get => _valueText;
            set => Set(ref _valueText, value);
        }

        public string Unit
        {
            get => _unit;
            set => Set(ref _unit, value);
        }

        public object RawValue
        {
            get => _rawValue;
            set
            {
                if (Set(ref _rawValue, value))
                {
                    OnPropertyChanged(nameof(ValueType));
                }
            }
        }

        public string MessageText { get; }

        public Action Execute { get; }

        public Type ValueType => _rawValue?.GetType();

        public bool CloseAdornerOnClick { get; }

        /// <summary>Drops the listeners of the action (the formulas dispose it when they replace it).</summary>
        public void Dispose()
        {
            PropertyChanged = null;
        }

        private bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
