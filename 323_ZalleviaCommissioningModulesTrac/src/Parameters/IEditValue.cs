namespace Zallevia.Commissioning.Modules.Trace.Parameters;

using Zallevia.Commissioning.Common.ValueHandling.IssueHandling;

using System.Collections.Generic;
using System.ComponentModel;

/// <summary>
/// This interface shows a generic typical edit value as number (it can as well be bool or enum, since they use double as
/// base type). This can be used as data object for visualizing min max when using number edit elements.
/// </summary>
/// <seealso cref="System.ComponentModel.INotifyPropertyChanged" />
public interface IEditValue : INotifyPropertyChanged
{
    /// <summary>
    /// Gets the name of the edit value, if reasonable.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Gets the description of the edit value, if reasonable.
    /// </summary>
    string Description { get; }

    /// <summary>
    /// Gets the value default, if it has one (if not, it should be NULL).
    /// </summary>
    object ObjectDefault { get; }

    /// <summary>
    /// Gets the value minimum, if it has one (if not, it should be NULL, strings are never minimized or maximized, they can
    /// still have default values).
    /// </summary>
    object ObjectMinimum { get; }

    /// <summary>
    /// Gets the value maximum, if it has one (if not, it should be NULL, strings are never minimized or maximized, they can
    /// still have default values).
    /// </summary>
    object ObjectMaximum { get; }

    /// <summary>
    /// Gets a value indicating whether this instance has minimum.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance has minimum; otherwise, <c>false</c>.
    /// </value>
    bool HasMinimum { get; }

    /// <summary>
    /// Gets a value indicating whether this instance has maximum.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance has maximum; otherwise, <c>false</c>.
    /// </value>
    bool HasMaximum { get; }

    /// <summary>
    /// Gets or sets the value.
    /// </summary>
    object ObjectValue { get; set; }

    /// <summary>
    /// Gets the value default as text using the bindable value text. If the value has zero default, then this shows "0"
    /// (not empty string).
    /// </summary>
    string DefaultText { get; }

    /// <summary>
    /// Gets the value minimum as text using the bindable value text. If the value has zero minimum, then this shows "0"
    /// (not empty string).
    /// </summary>
    string MinimumText { get; }

    /// <summary>
    /// Gets the value maximum as text using the bindable value text. If the value has zero maximum, then this shows "0"
    /// (not empty string).
    /// </summary>
    string MaximumText { get; }

    /// <summary>
    /// Gets a value indicating whether this instance has errors.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance has errors; otherwise, <c>false</c>.
    /// </value>
    bool HasErrors { get; }

    /// <summary>
    /// Gets a value indicating whether this instance has warnings.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance has warnings; otherwise, <c>false</c>.
    /// </value>
    bool HasWarnings { get; }

    /// <summary>
    /// Gets the errors (issue causes).
    /// </summary>
    IEnumerable<IssueCause> Errors { get; }

    /// <summary>
    /// Gets the warnings (issue causes).
    /// </summary>
    IEnumerable<IssueCause> Warnings { get; }

    /// <summary>
    /// Gets or sets the bindable value text.
    /// </summary>
    string BindableValueText { get; set; }

    /// <summary>
    /// Gets the type of the value of this object.
    /// </summary>
    System.Type ValueType { get; }

    /// <summary>
    /// Gets a value indicating whether this instance is writable.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is writable; otherwise, <c>false</c>.
    /// </value>
    bool IsWritable { get; }

    /// <summary>
    /// Gets the unit.
    /// </summary>
    string Unit { get; }

    /// <summary>
    /// Sets the value as the given type safely (as good as possible).
    /// </summary>
    /// <typeparam name="T">The type.</typeparam>
    /// <param name="value">The value.</param>
    /// <returns>
    /// true if successful, false if not.
    /// </returns>
    bool SetAs<T>(T value);

    /// <summary>
    /// Gets the value as the given type safely (as good as possible). May throw exceptions when cast is not possible
    /// (for example bool).
    /// </summary>
    /// <typeparam name="T">The type.</typeparam>
    /// <returns>
    /// The value casted as the given type.
    /// </returns>
    T GetAs<T>();

    /// <summary>
    /// Normally the user can interact with the <see cref="BindableValueText" /> (changing it), this ApplyValue method
    /// applies the value from <see cref="BindableValueText" /> to the <see cref="ObjectValue" />, but only if
    /// <see cref="IsWritable" /> is true. Normally reads force an apply of the value to the text, because data provider
    /// values might have been changed externally. Please note that this method should not be used when a user has changed
    /// the <see cref="BindableValueText" /> (by hand) because else a not wanted second normalization would happen (for
    /// example "01" would become "1"). For example this should be used in a secondary data transfer strategy to re-read
    /// the last data value.
    /// </summary>
    /// <returns>
    /// The success state.
    /// </returns>
    bool ApplyBindableValueTextToValue();
}
