using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.CustomWindow.BackstageViewModels;

/// <summary>
/// Defines the contract for a backstage view model, providing properties,
/// commands, and behaviors for managing stage and selected item states.
/// </summary>
public interface IBackstageViewModel : INotifyPropertyChanged, IDisposable
{
    /// <summary>
    /// The event that is raised when a property value on the view model changes, 
    /// allowing observers to respond to changes in the view model state.
    /// </summary>
    new event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Gets the collection of items that are currently displayed on the backstage.
    /// </summary>
    /// <remarks>
    /// This property is used to retrieve or manage the collection of backstage items represented 
    /// as a series of interactive or visual components in the UI.
    /// </remarks>
    ObservableCollection<BackstageItemViewModel> BackstageItems { get; }

    /// <summary>
    /// Gets or sets a value indicating whether animations should be used in the backstage view.
    /// </summary>
    bool UseAnimations { get; set; }

    /// <summary>
    /// Gets or sets the currently selected backstage item in the backstage view model.
    /// </summary>
    BackstageItemViewModel SelectedItem { get; set; }

    /// <summary>
    /// Gets the command used to display the backstage interface.
    /// </summary>
    /// <remarks>
    /// This property provides a reusable <see cref="RelayCommand"/> instance, which can be bound 
    /// to UI components to trigger the logic responsible for showing the backstage view. The actual 
    /// implementation of the command behavior is defined in the <see cref="IBackstageViewModel"/> 
    /// interface and its consuming classes.
    /// </remarks>
    RelayCommand ShowBackstageCommand { get; }

    /// <summary>
    /// Gets the command that hides the currently displayed backstage interface.
    /// </summary>
    /// <remarks>
    /// This property is typically used to bind UI elements, such as buttons,
    /// to trigger the transition back to the normal application view by hiding
    /// the backstage. It ensures consistent handling of these scenarios by
    /// providing a reusable command.
    /// </remarks>
    RelayCommand HideBackstageCommand { get; }

    /// <summary>
    /// Gets or sets a value indicating whether the backstage view is visible.
    /// </summary>
    /// <value>
    /// <c>true</c> if the backstage view is visible; otherwise, <c>false</c>.
    /// </value>
    bool IsBackstageVisible { get; set; }

    /// <summary>
    /// Called when the backstage should be shown.
    /// <remarks>
    /// The default IBackstageViewModel uses this method to set the <see cref="IsBackstageVisible"/> property to true,
    /// and if <see cref="UseAnimations"/> is set to true, it performs an animation to show the backstage.
    /// </remarks>
    /// </summary>
    void OnShowBackstage();

    /// <summary>
    /// Called when the backstage should be hidden.
    /// <remarks>
    /// The default view model uses this method to set the IsBackstageVisible property to false,
    /// and performs an animation to hide the backstage.
    /// </remarks>
    /// </summary>
    void OnHideBackstage();

    /// <summary>
    /// Sets the selected item in the backstage view model.
    /// </summary>
    /// <param name="newItem">The new backstage item to be selected.</param>
    void SetSelectedItem(BackstageItemViewModel newItem);

    /// <summary>
    /// Sets the selected item in the backstage view model based on the specified type.
    /// </summary>
    /// <param name="newItemType">The type of the new backstage item to be selected.</param>
    void SetSelectedItem(Type newItemType);

    /// <summary>
    /// Releases resources used by the backstage view model.
    /// </summary>
    void Dispose();
}
