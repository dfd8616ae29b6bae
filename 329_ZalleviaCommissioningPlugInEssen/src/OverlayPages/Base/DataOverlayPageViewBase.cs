/*
 * Wraps any content assigned to this overlay view in a DisabledInfoTextControl that reuses the
 * view's content template and selector. It keeps the inherited DisabledInfoTextControls collection
 * and the SetDisableInfoTextControls refresh in step with the page view model. The refresh runs
 * when content is wrapped, when DataContext changes, and when the view model reports IsAvailable
 * or all properties changed.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Controls.DisabledInfoTextControl;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Base
{
	[ExcludeFromCodeCoverage]
	public class DataOverlayPageViewBase : OverlayPageViewBase
	{
		protected DataOverlayPageViewBase()
		{
		}

		protected override void OnContentChanged( object oldContent, object newContent )
		{
			base.OnContentChanged( oldContent, newContent );

			// The outgoing wrapper leaves the collection when content is replaced.
			if( oldContent is DisabledInfoTextControl oldControl )
			{
				DisabledInfoTextControls.Remove( oldControl );
			}

			// Setting Content below re-enters this method with the wrapper as new content, and
			// returning here on a wrapper stops it from being wrapped again.
			if( newContent is null or DisabledInfoTextControl )
			{
				return;
			}

			var content = newContent;
			var template = ContentTemplate;
			var templateSelector = ContentTemplateSelector;

			// Tab stop and focus are turned off so keyboard focus goes to the wrapped content
			// rather than to the wrapper.
			DisabledInfoTextControls.Add( new DisabledInfoTextControl() { Content = content, ContentTemplate = template, ContentTemplateSelector = templateSelector, IsTabStop = false, Focusable = false } );

			SetDisableInfoTextControls();

			Content = DisabledInfoTextControls.FirstOrDefault();

		}

		protected override void OnPropertyChanged( DependencyPropertyChangedEventArgs e )
		{
			base.OnPropertyChanged( e );

			// Moving the subscription from the old view model to the new one means only the
			// current DataContext drives refreshes.
			if (Equals(e.Property, DataContextProperty))
			{
				if( e.OldValue is IPageViewModel oldViewModel )
				{
					oldViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
				}

				if( e.NewValue is IPageViewModel newViewModel )
				{
					newViewModel.PropertyChanged += ViewModelOnPropertyChanged;
				}

				SetDisableInfoTextControls();
			}
		}

		private void ViewModelOnPropertyChanged( object sender, PropertyChangedEventArgs propertyChangedEventArgs )
		{
			// A null or empty property name signals that any property may have changed, so it is
			// treated like an IsAvailable change.
			if( string.IsNullOrEmpty( propertyChangedEventArgs.PropertyName ) || propertyChangedEventArgs.PropertyName == nameof( IPageViewModel.IsAvailable ) )
			{
				if( DisabledInfoTextControls != null )
				{
					// The refresh is queued asynchronously and is skipped when
					// ApplicationDispatcher.Current is null.
					ApplicationDispatcher.Current?.InvokeAsync( SetDisableInfoTextControls );
				}
			}
		}
	}
}
