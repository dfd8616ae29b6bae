using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;

namespace Zallevia.SuiteUI.PlugInSide.ToolView
{
    /// <summary>
    /// The plug-in side sidebar of a tool workspace: its name, icon, tool tip, the view it shows and whether it is shown.
    /// </summary>
    // The workspaces of the drives UI (067) and the CMMT-AS UI (055) create their real time value, page and detail
    // sidebars and switch them on and off.
    public class Sidebar : ISidebar2
    {
        private string _name;
        private string _iconKey;
        private string _toolTip;
        private bool _isVisible;
        private ViewReference _content;
        private ViewReference _contentHeader;

        public event PropertyChangedEventHandler PropertyChanged;

        public Guid Id { get; } = Guid.NewGuid();

        public string Name { get => _name; set => Set(ref _name, value); }

        public string IconKey { get => _iconKey; set => Set(ref _iconKey, value); }

        public string ToolTip { get => _toolTip; set => Set(ref _toolTip, value); }

        public bool IsVisible { get => _isVisible; set => Set(ref _isVisible, value); }

        public ViewReference Content { get => _content; set => Set(ref _content, value); }

        public ViewReference ContentHeader { get => _contentHeader; set => Set(ref _contentHeader, value); }

        public void Dispose()
        {
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
