/*
 * Singleton that creates WPF views on demand from registered creator functions and caches each
 * view by Guid. Every dictionary access runs on the WPF application's dispatcher, so both maps are
 * touched only from that thread. Callers first register a creator, then request the view;
 * DisposeViewAsync drops both the cached view and its creator. Suspend and resume complete
 * immediately.
 */
using System;
using Zallevia.SuiteUI.WPF.Contract;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace Zallevia.FunctionTool.DeviceServices.Views
{
    public class ViewProvider : IWpfViewProviderService, IDisposable
    {
        public static ViewProvider Instance { get; } = new ViewProvider();

        private readonly Dictionary<Guid, FrameworkElement> _views = new Dictionary<Guid, FrameworkElement>();
        private readonly Dictionary<Guid, Func<FrameworkElement>> _viewCreators = new Dictionary<Guid, Func<FrameworkElement>>();

        /// <summary>
        /// Captured when Instance is first created, so Application.Current must already exist at
        /// that point.
        /// </summary>
        private readonly System.Windows.Threading.Dispatcher _dispatcher = Application.Current.Dispatcher;

        private ViewProvider()
        {
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Adding a second creator for the same Guid throws inside the dispatcher call and faults
        /// the returned task.
        /// </summary>
        public Task AddViewCreatorAsync(Guid guid, Func<FrameworkElement> creator) => _dispatcher.InvokeAsync(() => _viewCreators.Add(guid, creator)).Task;

        public Task<FrameworkElement> GetViewAsync(Guid guid, uint backgroundColor) =>
            _dispatcher.InvokeAsync(() =>
            {
                // A cached view is returned as is, so the background color applies only to the
                // call that creates it.
                if (_views.TryGetValue(guid, out var view))
                {
                    return view;
                }

                if (_viewCreators.TryGetValue(guid, out var viewCreator))
                {
                    view = viewCreator.Invoke();

                    // A null view is not cached, so the creator runs again on the next request.
                    if (view != null)
                    {
                        view.SetValue(Control.BackgroundProperty, new SolidColorBrush(UIntToColor(backgroundColor)));

                        _views.Add(guid, view);

                        return view;
                    }
                }

                return null;
            }).Task;

        public Task SuspendViewAsync(Guid guid) => Task.FromResult(0);

        public Task ResumeViewAsync(Guid guid) => Task.FromResult(0);

        /// <summary>
        /// Views are only removed from the maps, not otherwise torn down; after this the Guid needs
        /// a new creator.
        /// </summary>
        public Task DisposeViewAsync(Guid guid) => _dispatcher.InvokeAsync(() =>
                                                                           {
                                                                               _views.Remove(guid);
                                                                               _viewCreators.Remove(guid);
                                                                           })
                                                              .Task;

        /// <summary>
        /// Reads the value as 0xAARRGGBB, and each byte cast keeps the low 8 bits. Example:
        /// 0xFF336699 gives a=0xFF, r=0x33, g=0x66, b=0x99.
        /// </summary>
        private Color UIntToColor(uint color)
        {
            byte a = (byte)(color >> 24);
            byte r = (byte)(color >> 16);
            byte g = (byte)(color >> 8);
            byte b = (byte)(color >> 0);
            return Color.FromArgb(a, r, g, b);
        }
    }
}
