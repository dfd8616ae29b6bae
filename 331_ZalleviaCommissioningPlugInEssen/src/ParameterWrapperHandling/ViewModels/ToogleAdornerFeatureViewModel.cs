/*
 * Adds a checked state to an adorner feature view model. Only subclasses can create it, through
 * the protected constructor, passing one icon for the normal state and one for the checked state.
 * Each real change of IsChecked stores the value, then runs the OnIsCheckedChanged hook, then
 * raises the property-change notification.
 */
using Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures;
using Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures.Interfaces;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.ParameterWrapperHandling.ViewModels;

/// <inheritdoc cref="IToggleAttachedAdornerFeatureViewModel" />
public class ToogleAdornerFeatureViewModel : AdornerFeatureViewModelBase, IToggleAttachedAdornerFeatureViewModel
{
    /// <summary>
    /// Backing value for IsChecked; it starts as false.
    /// </summary>
    private bool _isChecked;

    /// <inheritdoc />
    protected ToogleAdornerFeatureViewModel(object parent, AttachedAdornerFeatureIconData iconData, AttachedAdornerFeatureIconData checkedIconData) : base(parent, iconData)
    {
        // The normal icon goes to the base and the checked icon is kept here, so the view can
        // switch between the two.
        CheckedIconData = checkedIconData;
    }

    /// <inheritdoc />
    public virtual bool IsChecked
    {
        get => _isChecked;
        set
        {
            // Setting the value it already holds returns early, so neither the hook nor the
            // notification runs for a repeated assignment.
            if (_isChecked == value)
            {
                return;
            }

            _isChecked = value;
            // The hook runs before OnPropertyChanged, so work a subclass does in it is finished by
            // the time listeners react.
            OnIsCheckedChanged(_isChecked);
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Triggered when the checked value has changed
    /// </summary>
    /// <param name="isChecked">The current value of <see cref="IsChecked" /></param>
    protected virtual void OnIsCheckedChanged(bool isChecked)
    {
    }

    /// <inheritdoc />
    public AttachedAdornerFeatureIconData CheckedIconData { get; }
}
