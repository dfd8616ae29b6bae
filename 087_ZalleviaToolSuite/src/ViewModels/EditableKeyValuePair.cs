/*
 * Wraps one key and value so a bound editor can change them. Each real change raises
 * PropertyChanged, and a Value change also calls a callback supplied by the owner, so the owner
 * can copy the edit back into its own model. Setting either property to an equal value does
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.ToolSuite.ViewModels;

public class EditableKeyValuePair<TKey, TValue> : INotifyPropertyChanged
{
    private TKey _key;
    private TValue _value;
    private readonly Action? _onValueChanged;

    public TKey Key
    {
        get => _key;
        set
        {
            if (!EqualityComparer<TKey>.Default.Equals(_key, value))
            {
                _key = value;
                OnPropertyChanged(nameof(Key));
            }
        }
    }

    public TValue Value
    {
        get => _value;
        set
        {
            if (!EqualityComparer<TValue>.Default.Equals(_value, value))
            {
                _value = value;
                OnPropertyChanged(nameof(Value));
                // Runs after the notification. Key changes never reach this callback, so an owner
                // only hears about value edits.
                _onValueChanged?.Invoke();
            }
        }
    }

    public EditableKeyValuePair(TKey key, TValue value, Action onValueChanged)
    {
        _key = key;
        _value = value;
        _onValueChanged = onValueChanged;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
