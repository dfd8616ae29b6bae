/*
 * WPF template selector that picks a DataTemplate for EditValueViewModel items by matching their
 * ValueType against SelectorEntry items declared in XAML. ContentProperty lets those entries be
 * written directly as child elements. Anything unmatched falls back to DefaultTemplate.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Zallevia.Commissioning.Common.UI.WPF.TemplateSelectors;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.TemplateSelectors
{
  [ContentProperty(nameof(SelectorEntries))]
  public class EditValueTemplateSelector : DataTemplateSelector   
  {
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Bindable(true)]
    public ObservableCollection<SelectorEntry> SelectorEntries
    {
      get { return this._selectorEntries; }
      set { _selectorEntries = value; }
    }

    public DataTemplate DefaultTemplate
    {
      get; set;
    }

    /// <inheritdoc/>
    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
      // Items that are not EditValueViewModel, including null, get DefaultTemplate.
      if (!(item is EditValueViewModel editValueViewModel))
      {
        return DefaultTemplate;
      }

      // The first entry in list order whose Type is assignable from ValueType wins. A base-type
      // entry listed before a more specific one shadows it, and an entry for object placed first
      // matches everything.
      foreach (SelectorEntry selectorEntry in SelectorEntries.Where(selectorEntry => selectorEntry.Type.IsAssignableFrom(editValueViewModel.ValueType)))
      {
        return selectorEntry.DataTemplate;
      }

      return DefaultTemplate;
    }

    /// <summary>
    /// The collection is created up front so XAML can add entries without a setter call.
    /// </summary>
    private ObservableCollection<SelectorEntry> _selectorEntries = new ObservableCollection<SelectorEntry>();
  }
}
