/*
 * Bindable tree node for one cloud project. Id, name, description, modification time and
 * visibility are copied from a Project once, at construction, and the project's result nodes are
 * kept in Results. Property getters read their backing fields under the base class's Lock, while
 * setters go through SetProperty.
 */
using System;
using System.Collections.ObjectModel;
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Import;

public class EngineeringProjectViewModel : BindableBase
{
  #region data
  /// <summary>
  /// These fields are written only through SetProperty and are read under Lock in their getters.
  /// </summary>
  private bool _isVisible;
  private bool _isExpanded;
  private string _name;
  private string _description;
  private DateTime _modified;
  private string _visibility;
  #endregion data

  #region collections
  /// <summary>
  /// The collection starts empty and is filled from outside; the constructor subscribes
  /// ResultsOnCollectionChanged to it.
  /// </summary>
  public ObservableCollection<EngineeringResultViewModel> Results { get; } =
    new ObservableCollection<EngineeringResultViewModel>();
  #endregion collections

  #region ctor
  public EngineeringProjectViewModel(Project project)
  {
    Id = project.Id;
    Name = project.Name;
    Description = project.Description;
    Modified = project.ModifiedAt;
    Visibility = project.Visibility;

    // New nodes start visible and collapsed, since _isExpanded keeps its default of false.
    IsVisible = true;
    Results.CollectionChanged += ResultsOnCollectionChanged;
  }
  /// <summary>
  /// Id has no setter, so it stays as copied from the project.
  /// </summary>
  public string Id { get; }
  #endregion ctor

  #region properties
  public string Name
  {
    get { lock (Lock) return _name; }
    set { SetProperty(ref _name, value); }
  }

  public string Description
  {
    get { lock (Lock) return _description; }
    set { SetProperty(ref _description, value); }
  }

  /// <summary>
  /// The string is rebuilt from Modified on every read, using the current UI culture.
  /// </summary>
  public string ModifiedString
  {
    get { return Modified.ToString(System.Globalization.CultureInfo.CurrentUICulture); }
  }

  public DateTime Modified
  {
    get { lock (Lock) return _modified; }
    set { SetProperty(ref _modified, value); }
  }
  public string Visibility
  {
    get { lock (Lock) return _visibility; }
    set { SetProperty(ref _visibility, value); }
  }

  // Interface
  public bool IsVisible
  {
    get { lock (Lock) return _isVisible; }
    set
    {
      SetProperty(ref _isVisible, value);
    }
  }
  public bool IsExpanded
  {
    get { lock (Lock) return _isExpanded; }
    set { SetProperty(ref _isExpanded, value); }
  }
  #endregion properties

  #region collection handler
  private void ResultsOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
  {
    switch (e.Action)
    {
      case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
        break;

      case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
        break;
      case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
        break;
    }
  }
  #endregion collection handler
}
