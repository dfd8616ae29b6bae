using System;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.CommonLibBase.Interfaces
{
    /// <summary>
    /// An extra action shown with a value, with texts, raw value and the action to run.
    /// </summary>
    public interface IAdditionalAction : INotifyPropertyChanged
    {
        /// <summary>
        /// key text
        /// </summary>
        string KeyText { get; }
        /// <summary>
        /// value text
        /// </summary>
        string ValueText { get; }  
        /// <summary>
        /// unit text
        /// </summary>
        string Unit { get; }  
        /// <summary>
        /// message text
        /// </summary>
        string MessageText { get; }
        /// <summary>
        /// execute action 
        /// </summary>
        Action Execute { get; }
        /// <summary>
        /// value type
        /// </summary>
        Type ValueType { get; }
        /// <summary>
        /// raw values
        /// </summary>
        object RawValue { get; }
        /// <summary>
        /// close on click
        /// </summary>
        bool CloseAdornerOnClick { get; }

    }
}
