/*
 * Themes a SciChart surface, follows its view model through DataContext, and reacts when that
 * model raises ShowTooltip or a blank property name. When a TraceRecordViewModel reports its
 * fallback tooltip as active, mouse moves are hit-tested against every renderable series and the
 * hits go to the cursor modifier. Each such refresh also reports the render surface type back to
 * the view model, moving to the dispatcher thread first when needed. Double-clicks zoom to
 * extents, and measure annotations are handed to the view model as they start.
 */
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;
using SciChart.Charting;
using SciChart.Charting.Model.ChartData;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Annotations;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.TraceControls
{
    public partial class TraceChartControl : UserControl
    {
        public TraceChartControl()
        {
            InitializeComponent();
            var theme = new Dictionaries.TraceThemeDictionary();

            ThemeManager.AddTheme("TraceThemeDictionary", theme);
            ThemeManager.SetTheme(ChartSurface, "TraceThemeDictionary");

            // This is a static setting, so it turns drop shadows off for every chart in the
            // process, not just this one.
            SciChart.Charting.Common.MarkupExtensions.EffectManager.EnableDropShadows = false;
            // Captured once at construction, so a later change of render surface is not reflected
            // here.
            this.RendererTyp = this.ChartSurface.RenderSurface.GetType();
        }

        public Type RendererTyp { get; }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property == DataContextProperty)
            {
                // Unhooking the old context stops it from calling into this control after it is
                // replaced.
                if (e.OldValue is INotifyPropertyChanged oldDataContext)
                {
                    oldDataContext.PropertyChanged -= this.OnDataContextPropertyChanged;
                }

                var newDataContext = e.NewValue as INotifyPropertyChanged;
                if (newDataContext != null)
                {
                    newDataContext.PropertyChanged += this.OnDataContextPropertyChanged;
                }

                // An empty property name forces a full refresh, so the mouse hook and renderer
                // info match the new context at once; a null or non-TraceRecordViewModel context
                // simply returns early.
                this.OnDataContextPropertyChanged(newDataContext, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private void OnDataContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only ShowTooltip or the "all properties" convention of a null or empty name is
            // handled.
            if (!(e.PropertyName == "ShowTooltip" || string.IsNullOrEmpty(e.PropertyName)))
            {
                return;
            }

            if (!(sender is TraceRecordViewModel trvm))
            {
                return;
            }

            if (trvm.IsFallbackTooltipActive)
            {
                this.ChartSurface.MouseMove += this.ChartSurface_OnMouseMove;
            }
            else
            {
                // Removing a handler that was never added is a no-op, so this is harmless when
                // already off.
                this.ChartSurface.MouseMove -= this.ChartSurface_OnMouseMove;
            }

            if (ApplicationDispatcher.Current != null && !ApplicationDispatcher.Current.CheckAccess())
            {
                // InvokeAsync queues the work and returns, so the renderer info reaches the view
                // model later.
                ApplicationDispatcher.Current.InvokeAsync(this.InitRenderSurface);
                return;
            }

            this.InitRenderSurface();
        }

        private void InitRenderSurface()
        {
            var infoText = $"Used Renderer Plug-in: {this.ChartSurface.RenderSurface.GetType()}";
            if (this.ChartSurface.RenderSurface is SciChart.Drawing.VisualXcceleratorRasterizer.VisualXcceleratorRenderSurface DX)
            {
                DX.UseAlternativeFillSource = true;
                infoText += $" -- UseAlternativeFillSource = {DX.UseAlternativeFillSource}";
            }

            if (this.DataContext is TraceRecordViewModel trvm)
            {
                trvm.PageInitialisationMessage = infoText;
            }
        }

        private void ChartSurface_OnMouseMove(object sender, MouseEventArgs e)
        {
            if ((this.DataContext as TraceRecordViewModel)?.IsFallbackTooltipActive ?? false)
            {
                // Positions are taken relative to the grid lines panel, the area the series are
                // drawn in.
                var point = e.GetPosition(this.ChartSurface.GridLinesPanel as UIElement);

                var infoList = new List<SeriesInfo>();
                foreach (var series in this.ChartSurface.RenderableSeries)
                {
                    var info = series.HitTestProvider.HitTest(point, true);
                    if (info.IsHit == true)
                    {
                        infoList.Add(series.GetSeriesInfo(info));
                    }
                }

                // Replaced on every move, so an empty list clears the tooltip when nothing is hit.
                this.CursorModifier.SeriesData = new ChartDataObject(infoList);
            }
        }

        private void SciChartSurface_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            (this.DataContext as TraceRecordViewModel)?.ZoomToExtentsCommand?.Execute(this);
            // Marking it handled keeps the double-click from reaching other handlers.
            e.Handled = true;
        }

        private void MeasureDistanceModifier_OnAnnotationCreatedStarted(object sender, AnnotationEventArgs e)
        {
            // The direct cast below requires DataContext to be a TraceRecordViewModel whenever
            // such an annotation starts.
            if (e.Annotation is Interfaces.IMeasureAnnotationViewModel annotationViewModel)
            {
                ((TraceRecordViewModel)this.DataContext).AddMeasureAnnotation(annotationViewModel);
            }
        }
    }
}
