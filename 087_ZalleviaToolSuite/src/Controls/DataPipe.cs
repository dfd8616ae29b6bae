/*
 * Copies values between bindings in XAML. DataPiping attaches a DataPipeCollection to any
 * DependencyObject. Each DataPipe in that collection writes its Source value into Target whenever
 * Source changes, so a binding on Target receives whatever Source is bound to. The collection and
 * the pipes are Freezables, so they can sit in element properties and still carry bindings.
 */
namespace Zallevia.ToolSuite.Controls
{
    using System.Windows;

    public class DataPiping
    {
        /// <summary>
        /// Defaults to null, so no pipes exist until a DataPipeCollection is assigned.
        /// </summary>
        public static readonly DependencyProperty DataPipesProperty =
            DependencyProperty.RegisterAttached("DataPipes", typeof(DataPipeCollection), typeof(DataPiping), new UIPropertyMetadata(null));

        public static void SetDataPipes(DependencyObject o, DataPipeCollection value) 
        {
            o.SetValue(DataPipesProperty, value);
        }

        public static DataPipeCollection GetDataPipes(DependencyObject o) 
        {
            return (DataPipeCollection)o.GetValue(DataPipesProperty);
        }
    }

    public class DataPipeCollection : FreezableCollection<DataPipe>
    {
    }

    public class DataPipe : Freezable
    {
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source", typeof(object), typeof(DataPipe), new FrameworkPropertyMetadata(null, OnSourceChanged));

        /// <summary>
        /// Target has no change callback, so writing Target never flows back into Source.
        /// </summary>
        public static readonly DependencyProperty TargetProperty =
            DependencyProperty.Register("Target", typeof(object), typeof(DataPipe), new FrameworkPropertyMetadata(null));

        public object Source 
        {
            get { return this.GetValue(SourceProperty); }
            set { this.SetValue(SourceProperty, value); }
        }

        /// <summary>
        /// The callback is registered only on DataPipe's Source, so d is always a DataPipe or a
        /// subclass.
        /// </summary>
        private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) 
        {
            ((DataPipe)d).OnSourceChanged(e);
        }

        /// <summary>
        /// Copying happens only on an actual change. The initial null default fires nothing, and
        /// setting an equal value again does not re-copy. Subclasses can override this to transform
        /// or filter the value before it reaches Target.
        /// </summary>
        protected virtual void OnSourceChanged(DependencyPropertyChangedEventArgs e)
        {
            this.Target = e.NewValue;
        }

        public object Target
        {
            get { return this.GetValue(TargetProperty); }
            set { this.SetValue(TargetProperty, value); }
        }

        protected override Freezable CreateInstanceCore() 
        {
            return new DataPipe();
        }
    }
}
