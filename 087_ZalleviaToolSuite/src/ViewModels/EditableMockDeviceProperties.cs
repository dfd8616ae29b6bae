/*
 * Holds editable copies of a connection string's name, type, value and parameter list for binding,
 * raising PropertyChanged through SetField only when a new value differs.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Zallevia.ToolSuite.ViewModels;

public class EditableMockDeviceProperties : INotifyPropertyChanged
{
    private string? _name;
    private string? _type;
    private string? _value;
    private ObservableCollection<EditableKeyValuePair<string, string>> _parameters = [];

    public string? Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }
    
    public string? Type
    {
        get => _type;
        set => SetField(ref _type, value);
    }

    public string? Value
    {
        get => _value;
        set => SetField(ref _value, value);
    }
    
    /// <summary>
    /// Replacing the collection raises PropertyChanged, but adding, removing or editing entries
    /// inside it does not.
    /// </summary>
    public ObservableCollection<EditableKeyValuePair<string, string>> Parameters
    {
        get => _parameters;
        set => SetField(ref _parameters, value);
    }
    
    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Returns false silently when the values are equal under the default comparer, which is
    /// reference equality for the collection; otherwise stores the value and notifies with the
    /// caller's property name.
    /// </summary>
    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
        {
            return false;
        }

        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }
}
