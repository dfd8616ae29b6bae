/*
 * Holds three alternative contents (list, page and diagram) and shows one of them inside a
 * WaitPageFrame, chosen by PageStateDisplay. Page and diagram contents are wrapped on assignment
 * in DisabledInfoTextControl instances. These are kept in DisabledInfoTextControls, and
 * SetDisableInfoTextControls updates them again whenever the view model reports a PageIsAvailable
 * or all-properties change. SwitchContent picks the content for the requested state and falls back
 * to another content when that one is missing. It writes the fallback state back to
 * PageStateDisplay and to a three-state view model.
 */
using ApplicationDispatcher = Zallevia.Tool.Drives.UIBase.Helpers.ApplicationDispatcher;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.UIBase.Controls;
using Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.ViewModels;
using Zallevia.Tool.Drives.UIBase.Interfaces;
using Zallevia.Tool.Drives.UIBase.ViewModels;

namespace Zallevia.Tool.Drives.UIBase.Views
{
  /// <summary>
  /// Base page for pages which has diagram and paramater list
  /// </summary>
  /// <seealso cref="System.Windows.Controls.Page" />
  public class ParameterisationPage : BasePage, IParameterisationListPage
  {
    /// <summary>
    /// Raised on the dispatcher when the filter control is applied or cancelled, before
    /// IsFilterOpen is cleared.
    /// </summary>
    public event EventHandler FilterControlClosed;

    /// <summary>
    /// Valid only after OnInitialized has replaced Content; the cast throws if Content is a
    /// different non-null element and yields null when Content is null.
    /// </summary>
    private Controls.WaitPageFrame WaitPageFrame => (Controls.WaitPageFrame)Content;

    #region IsListContent

    /// <summary>
    /// Defaults to List. Every change of value runs SwitchContent, including the changes
    /// SwitchContent makes itself when it falls back to another state.
    /// </summary>
    public static readonly DependencyProperty PageStateDisplayProperty =
      DependencyProperty.Register("PageStateDisplay", typeof(PageState), typeof(ParameterisationPage),
        new PropertyMetadata(PageState.List, OnIsListContentChanged));

    /// <summary>
    /// Value which indicates if list will be displayed in content area
    /// </summary>
    public PageState PageStateDisplay
    {
      get => (PageState)GetValue(PageStateDisplayProperty);
      set => SetValue(PageStateDisplayProperty, value);
    }

    /// <summary>
    /// Has no change callback, so assigning a new list does not refresh the display until
    /// SwitchContent next runs.
    /// </summary>
    public static readonly DependencyProperty ListContentProperty =
      DependencyProperty.Register("ListContent", typeof(FrameworkElement), typeof(ParameterisationPage),
        new PropertyMetadata(null));

    /// <summary>
    /// List section content
    /// </summary>
    public FrameworkElement ListContent
    {
      get => (FrameworkElement)GetValue(ListContentProperty);
      set => SetValue(ListContentProperty, value);
    }

    public static readonly DependencyProperty PageContentProperty =
      DependencyProperty.Register("PageContent", typeof(FrameworkElement), typeof(ParameterisationPage),
        new PropertyMetadata(null, PageContentPropertyChangedCallback));


    /// <summary>
    /// Diagram section content
    /// </summary>
    public FrameworkElement PageContent
    {
      get => (FrameworkElement)GetValue(PageContentProperty);
      set => SetValue(PageContentProperty, value);
    }

    public static readonly DependencyProperty DiagramContentProperty =
      DependencyProperty.Register("DiagramContent", typeof(FrameworkElement), typeof(ParameterisationPage),
        new PropertyMetadata(null, DiagramContentPropertyChangedCallback));

    public FrameworkElement DiagramContent
    {
      get => (FrameworkElement)GetValue(DiagramContentProperty);
      set => SetValue(DiagramContentProperty, value);
    }

    /// <summary>
    /// Wraps each newly assigned non-null PageContent in a new DisabledInfoTextControl, so the
    /// property ends up holding the wrapper and the assigned element becomes the wrapper's Content.
    /// </summary>
    private static void PageContentPropertyChangedCallback(DependencyObject dependencyObject,
      DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
    {
      if (dependencyObject is ParameterisationPage parameterisationPageControl)
      {
        DisabledInfoTextControl disabledInfoTextControl;

        if (parameterisationPageControl.PageContent is DisabledInfoTextControl)
        {
          // if we get here, content has been replaced with control so we don't need to replace it again
          return;
        }

        if (parameterisationPageControl.PageContent == null)
        {
          // Clearing the property removes the wrapper it held from the tracked collection, so that
          // wrapper is no longer updated.
          if (dependencyPropertyChangedEventArgs.OldValue is DisabledInfoTextControl clearedControl)
          {
            parameterisationPageControl.DisabledInfoTextControls.Remove(clearedControl);
          }
          return;
        }

        var oldContent = parameterisationPageControl.PageContent;
        // The templates come from the page's own ContentTemplate and ContentTemplateSelector, not
        // from the assigned element, and are copied onto the wrapper.
        var oldTemplate = parameterisationPageControl.ContentTemplate;
        var oldTemplateSelector = parameterisationPageControl.ContentTemplateSelector;


        // Clearing first makes the nested change callback run with a null new value, which
        // returns without wrapping, and the outer call then assigns the wrapper; no wrapper is
        // made there.
        parameterisationPageControl.PageContent = null;

        // OldValue is the value from before the outer assignment; removing an earlier wrapper here
        // keeps at most one tracked wrapper per property when content is replaced.
        if (dependencyPropertyChangedEventArgs.OldValue is DisabledInfoTextControl control)
        {
          parameterisationPageControl.DisabledInfoTextControls.Remove(control);
        }

        disabledInfoTextControl = new DisabledInfoTextControl()
        {
          Content = oldContent,
          ContentTemplate = oldTemplate,
          ContentTemplateSelector = oldTemplateSelector,
          IsTabStop = false,
          Focusable = false,
        };

        parameterisationPageControl.DisabledInfoTextControls.Add(disabledInfoTextControl);
        // Brings the new wrapper into line with current availability at once, instead of waiting
        // for the next view model notification.
        parameterisationPageControl.SetDisableInfoTextControls();

        // This assignment re-enters the callback with the wrapper as the new value, and that call
        // stops at the DisabledInfoTextControl check.
        parameterisationPageControl.PageContent = disabledInfoTextControl;
      }
    }

    /// <summary>
    /// Same wrapping as PageContentPropertyChangedCallback, applied to DiagramContent, with the
    /// same re-entry through the null and wrapper assignments.
    /// </summary>
    private static void DiagramContentPropertyChangedCallback(DependencyObject dependencyObject,
      DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
    {
      if (dependencyObject is ParameterisationPage parameterisationPageControl)
      {
        DisabledInfoTextControl disabledInfoTextControl;

        if (parameterisationPageControl.DiagramContent is DisabledInfoTextControl)
        {
          // if we get here, content has been replaced with control so we don't need to replace it again
          return;
        }

        if (parameterisationPageControl.DiagramContent == null)
        {
          if (dependencyPropertyChangedEventArgs.OldValue is DisabledInfoTextControl clearedControl)
          {
            parameterisationPageControl.DisabledInfoTextControls.Remove(clearedControl);
          }
          return;
        }

        var oldContent = parameterisationPageControl.DiagramContent;
        var oldTemplate = parameterisationPageControl.ContentTemplate;
        var oldTemplateSelector = parameterisationPageControl.ContentTemplateSelector;


        parameterisationPageControl.DiagramContent = null;


        if (dependencyPropertyChangedEventArgs.OldValue is DisabledInfoTextControl control)
        {
          parameterisationPageControl.DisabledInfoTextControls.Remove(control);
        }


        disabledInfoTextControl = new DisabledInfoTextControl()
        {
          Content = oldContent,
          ContentTemplate = oldTemplate,
          ContentTemplateSelector = oldTemplateSelector,
          IsTabStop = false,
          Focusable = false,
        };

        parameterisationPageControl.DisabledInfoTextControls.Add(disabledInfoTextControl);
        parameterisationPageControl.SetDisableInfoTextControls();

        parameterisationPageControl.DiagramContent = disabledInfoTextControl;
      }
    }

    #endregion

    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
      base.OnPropertyChanged(e);

      if (e.Property == FrameworkElement.DataContextProperty)
      {
        // ViewModel follows DataContext: any value set through its public setter is replaced here,
        // and it becomes null when the new DataContext is not a BasePageViewModel.
        ViewModel = e.NewValue as BasePageViewModel;

        var newOldDataContext = e.OldValue as BasePageViewModel;

        if (newOldDataContext != null)
        {
          // Unsubscribing stops the previous view model from refreshing this page after
          // DataContext has moved on.
          newOldDataContext.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        if (ViewModel != null)
        {
          ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }
      }
    }

    /// <summary>
    /// Gets/Sets the Viewmodel.
    /// </summary>
    /// <value>
    /// The view model.
    /// </value>
    public BasePageViewModel ViewModel { get; set; }

    private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
      // An empty property name is the usual notification that all properties changed, so it is
      // treated like a PageIsAvailable change.
      if (propertyChangedEventArgs.PropertyName ==  String.Empty ||
          propertyChangedEventArgs.PropertyName == nameof(BasePageViewModel.PageIsAvailable))
      {
        if (DisabledInfoTextControls != null)
        {
          // The refresh is queued asynchronously; nothing is queued when there is no current
          // application dispatcher.
          ApplicationDispatcher.Current?.InvokeAsync(() =>
          {
            SetDisableInfoTextControls();
          });      
        }
      }
    }

    protected ParameterisationPage()
    {
      // We are having an issue with the auto tuning graph hiding the list view even when is it displayed
      // This is because the ParameterisationPage is a focused element when it loads. By not allowing
      //     the ParameterisationPage to receive focus, no issues occur.
      IsTabStop = false;
    }

    /// <summary>
    ///   Set the current filter group
    /// </summary>
    /// <param name="pageKey">The current page data</param>
    public void SetParameterGroup(string pageKey)
    {
      // Does nothing unless DataContext is a ParameterisationPageViewModel.
      if (DataContext is ParameterisationPageViewModel pageModel)
      {
        pageModel.ParameterGroupKey = pageKey;
      }
    }

    protected override void OnInitialized(EventArgs e)
    {
      base.OnInitialized(e);

      // Any earlier Content is replaced by a WaitPageFrame, and from then on the chosen content is
      // shown inside its InnerControl.
      Content = new WaitPageFrame();

      if (WaitPageFrame != null)
      {
        WaitPageFrame.IsTabStop = false;

        // Schedules the first display of content; otherwise SwitchContent runs only on state
        // changes and in PreResume.
        if (WaitPageFrame.InnerControl.Content == null)
        {
          SwitchContent();
        }
      }
    }

    private static void OnIsListContentChanged(DependencyObject dependencyObject,
      DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
    {
      // A direct cast is enough because the callback is registered only for ParameterisationPage
      // properties.
      var src = (ParameterisationPage)dependencyObject;
      src.SwitchContent();
    }

    protected override void PreResume()
    {
      base.PreResume();
      // ListContent changes have no callback, so resuming is where a replaced list gets displayed.
      this.SwitchContent();
    }

    public void CompleteFilterControl_OnApplyClicked(object sender, BaseFilterViewModelEventArgs e)
    {
      // The work is queued on the dispatcher. DataContext must be a ParameterisationPageViewModel
      // by then, otherwise the cast throws inside the queued action.
      ApplicationDispatcher.Current?.InvokeAsync(() =>
      {
        FilterControlClosed?.Invoke(this, EventArgs.Empty);

        ((ParameterisationPageViewModel)this.DataContext).IsFilterOpen = false;

        // Runs after IsFilterOpen has been cleared, so an override already sees the filter as
        // closed.
        FilterTargetRefreshMethod();
      });
    }

    /// <summary>
    /// Empty hook that a derived page can override to refresh its data after Apply.
    /// </summary>
    protected virtual void FilterTargetRefreshMethod()
    { }

    public void CompleteFilterControl_OnCancelClicked(object sender, EventArgs e)
    {
      // Same as Apply, but FilterTargetRefreshMethod is not called.
      ApplicationDispatcher.Current?.InvokeAsync(() =>
      {
        FilterControlClosed?.Invoke(this, EventArgs.Empty);

        ((ParameterisationPageViewModel)this.DataContext).IsFilterOpen = false;
      });
    }

    private void SwitchContent()
    {
      // The new thread only makes a blocking Dispatcher.Invoke back onto the page's thread, so the
      // switch runs later on that thread rather than inside the caller.
      var thread = new System.Threading.Thread((System.Threading.ThreadStart)delegate
      {
        this.Dispatcher?.Invoke((Action)delegate
        {
          // Each branch shows the content for the requested state if it exists. Otherwise the
          // diagram state falls back to page, then list, and the page state falls back to diagram,
          // then list.
          if (PageStateDisplay == PageState.DiagramAndDataStringsDisplayed)
          {
            if (WaitPageFrame != null)
            {
              // Fall back to other content when no diagram content exists, e.g. when switching
              // from the datastring to the list view
              if (DiagramContent == null)
              {
                if (PageContent != null)
                {
                  // The three-state view model is told the fallback state before PageStateDisplay
                  // changes.
                  if (ViewModel is IHaveThreeStateViewModel pageViewModel)
                  {
                    pageViewModel.SetPageStatePageDisplayed();
                  }

                  // Changing PageStateDisplay here fires OnIsListContentChanged, which schedules
                  // one more SwitchContent for the new state.
                  PageStateDisplay = PageState.PageDisplayed;
                  WaitPageFrame.InnerControl.Content = PageContent;
                }
                else
                {
                  if (ListContent != null)
                  {
                    if (ViewModel is IHaveThreeStateViewModel pageViewModel)
                    {
                      pageViewModel.SetPageStateListDisplayed();
                    }

                    PageStateDisplay = PageState.List;
                    WaitPageFrame.InnerControl.Content = ListContent;
                  }
                  else
                  {
                    // With no content of any kind, the null DiagramContent is assigned, which
                    // empties the frame.
                    WaitPageFrame.InnerControl.Content = DiagramContent;
                  }
                }

                return;
              }

              WaitPageFrame.InnerControl.Content = DiagramContent;
            }
          }
          else if (PageStateDisplay == PageState.PageDisplayed)
          {
            if (WaitPageFrame != null)
            {
              if (PageContent == null)
              {
                if (DiagramContent != null)
                {
                  if (ViewModel is IHaveThreeStateViewModel pageViewModel)
                  {
                    pageViewModel.SetPageStateDiagramDisplayed();
                  }

                  PageStateDisplay = PageState.DiagramAndDataStringsDisplayed;
                  WaitPageFrame.InnerControl.Content = DiagramContent;
                }
                else
                {
                  if (ListContent != null)
                  {
                    if (ViewModel is IHaveThreeStateViewModel pageViewModel)
                    {
                      pageViewModel.SetPageStateListDisplayed();
                    }

                    PageStateDisplay = PageState.List;
                    WaitPageFrame.InnerControl.Content = ListContent;
                  }
                  else
                  {
                    WaitPageFrame.InnerControl.Content = PageContent;
                  }
                }

                return;
              }

              WaitPageFrame.InnerControl.Content = PageContent;
            }
          }
          else if (PageStateDisplay == PageState.List)
          {
            if (WaitPageFrame != null)
            {
              if (ListContent == null)
              {
                // The ID Parameters on the ID Values page cant change after you go elsewhere and come back
                if (PageContent != null)
                {
                  if (ViewModel is IHaveThreeStateViewModel pageViewModel)
                  {
                    pageViewModel.SetPageStatePageDisplayed();
                  }

                  PageStateDisplay = PageState.PageDisplayed;
                  WaitPageFrame.InnerControl.Content = PageContent;
                }

                // This check runs even after the page fallback above, so diagram content wins when
                // both exist. For example, List requested with ListContent null and both other
                // contents set ends in DiagramAndDataStringsDisplayed showing DiagramContent.
                if (ListContent == null && DiagramContent != null)
                {
                  if (ViewModel is IHaveThreeStateViewModel pageViewModel)
                  {
                    pageViewModel.SetPageStateDiagramDisplayed();
                  }

                  PageStateDisplay = PageState.DiagramAndDataStringsDisplayed;

                  WaitPageFrame.InnerControl.Content = DiagramContent;
                  return;
                }
              }

              // Also reached after a page-only fallback, where it assigns the null ListContent;
              // the switch scheduled by that state change then shows PageContent.
              WaitPageFrame.InnerControl.Content = ListContent;
            }
          }
        });
      });

      // No reference to the thread is kept, and nothing waits for it to finish.
      thread.Start();
    }
  }
}
