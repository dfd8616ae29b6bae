/*
 * Button behavior that, on each click, cycles the pending text of the writable process data
 * parameter bound as the button's DataContext and then applies that text to the value as user
 * data. Boolean parameters cycle through empty text and the two bool strings. Enum parameters step
 * backwards through their entries, ordered by index, passing through empty text. Any other type
 * only has its current text applied again.
 */
using System.Linq;
using System.Windows;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Plugin.IOLink.UI.Pages.ViewModels;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Microsoft.Xaml.Behaviors;

namespace Zallevia.Plugin.IOLink.UI.Behaviors;

class ProcessDataItemValueBehavior : Behavior<System.Windows.Controls.Button>
{
    protected override void OnAttached()
    {
        base.OnAttached();
        // Subscribing here and unsubscribing in OnDetaching keeps the handler attached only while
        // the behavior is attached.
        AssociatedObject.Click += AssociatedObject_Click;
    }

    protected override void OnDetaching()
    {
        base.OnDetaching();
        AssociatedObject.Click -= AssociatedObject_Click;
    }

    private void AssociatedObject_Click(object sender, RoutedEventArgs e)
    {
        var parameterWrapper = (sender as System.Windows.Controls.Button)?.DataContext as TransientProcessDataParameterWrapper;
        if (parameterWrapper == null)
        {
            return;
        }

        // Read-only parameters ignore clicks entirely, so nothing is applied.
        if (!parameterWrapper.IsUserWritable)
        {
            return;
        }

        if (parameterWrapper.DataTypeDefinition.Type == typeof(bool))
        {
            ToggleBoolValue(parameterWrapper);
        }
        else if (parameterWrapper.DataTypeDefinition is IEnumDataTypeDefinition)
        {
            ToggleEnumEntryValue(parameterWrapper);
        }

        // This runs for every writable parameter, including types matched by neither branch, whose
        // unchanged text is applied again.
        parameterWrapper.Container.ApplyBindableValueTextToValue(DataState.User, false);
    }

    /// <summary>
    /// With a current value of true the text goes empty, "False", "True", empty; with false it goes
    /// empty, "True", "False", empty.
    /// </summary>
    private static void ToggleBoolValue(TransientProcessDataParameterWrapper wrapper)
    {
        if (wrapper.CurrentParameterWrapper.GetAs<bool>())
        {
            if (string.IsNullOrEmpty(wrapper.BindableValueText))
            {
                wrapper.BindableValueText = false.ToString();
            } else if (wrapper.BindableValueText == false.ToString())
            {
                wrapper.BindableValueText = true.ToString();
            } else {
                wrapper.BindableValueText = string.Empty;
            }
        }
        else
        {
            if (string.IsNullOrEmpty(wrapper.BindableValueText))
            {
                wrapper.BindableValueText = true.ToString();
            } else if (wrapper.BindableValueText == true.ToString())
            {
                wrapper.BindableValueText = false.ToString();
            } else {
                wrapper.BindableValueText = string.Empty;
            }
        }
    }

    /// <summary>
    /// For entries with indices 0, 1 and 2, the text goes empty, entry 2, entry 1, entry 0, empty.
    /// </summary>
    private void ToggleEnumEntryValue(TransientProcessDataParameterWrapper wrapper)
    {
        var enumEntries = wrapper.LegalPossibilities.Cast<EnumEntry>().OrderBy(x => x.Index).ToList();
        if (!enumEntries.Any())
        {
            return;
        }

        if (string.IsNullOrEmpty(wrapper.BindableValueText))
        {
            var lastEntry = enumEntries.Last();
            wrapper.BindableValueText = lastEntry.Name.DefaultValue;
            return;
        }

        // This compares the object value, not the text, against the entry with the lowest index.
        var isFisrstElementSelected = Equals(enumEntries.First(), wrapper.ObjectValue);
        if (isFisrstElementSelected)
        {
            wrapper.BindableValueText = string.Empty;
            return;
        }

        var currentIndex = enumEntries.IndexOf(wrapper.ObjectValue as EnumEntry);
        // If the object value is not among the entries, IndexOf gives -1 and the last entry is
        // selected, as for empty text.
        var previousEntry = currentIndex < 0 ? enumEntries.Last() : enumEntries.ElementAt(currentIndex - 1);
        wrapper.BindableValueText = previousEntry.Name.DefaultValue;
    }
}
