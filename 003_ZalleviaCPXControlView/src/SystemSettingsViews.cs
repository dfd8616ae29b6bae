using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Zallevia.CPX.Control.View.PropertyEditorVMs;

namespace Zallevia.CPX.Control.View
{
    /// <summary>
    /// The editors of a list of parameters, one below the other (built by
    /// <see cref="PropertyEditorTools"/> when the system settings are set).
    /// </summary>
    public abstract class ParameterListView : UserControl
    {
        private readonly StackPanel editors = new StackPanel();
        private SystemSettings systemSettings;

        protected ParameterListView(string header)
        {
            Content = new GroupBox { Header = header, Content = editors };
        }

        public SystemSettings SystemSettings
        {
            get { return systemSettings; }
            set
            {
                systemSettings = value;
                editors.Children.Clear();
                if (value == null)
                    return;
                foreach (ParameterInstance parameter in Parameters(value))
                    editors.Children.Add(PropertyEditorTools.GetParameterPropertyControl(parameter));
            }
        }

        protected abstract IEnumerable<ParameterInstance> Parameters(SystemSettings settings);
    }

    /// <summary>The system parameters of a terminal (its bus master's).</summary>
    public class SystemParameterView : ParameterListView
    {
        public SystemParameterView() : base("System parameters") { }

        protected override IEnumerable<ParameterInstance> Parameters(SystemSettings settings)
        {
            return settings.SystemParameters;
        }
    }

    /// <summary>The trace parameters of a terminal.</summary>
    public class TraceParameterView : ParameterListView
    {
        public TraceParameterView() : base("Trace parameters") { }

        protected override IEnumerable<ParameterInstance> Parameters(SystemSettings settings)
        {
            return settings.TraceParameters;
        }
    }

    /// <summary>Type, text, serial number and revision of a module (over a ModuleDetailsViewModel).</summary>
    public class ModuleDetails : UserControl
    {
        public ModuleDetails()
        {
            StackPanel lines = new StackPanel();
            foreach (string property in new[] { "Type", "Text", "Serial", "Revision" })
            {
                TextBlock line = new TextBlock();
                line.SetBinding(TextBlock.TextProperty, new Binding(property) { StringFormat = property + ": {0}" });
                lines.Children.Add(line);
            }
            Content = lines;
        }
    }
}
