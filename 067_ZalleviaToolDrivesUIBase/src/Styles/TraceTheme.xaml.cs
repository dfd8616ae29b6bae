/*
 * Code-behind for a resource dictionary whose constructor loads its XAML-defined resources through
 * InitializeComponent; it has no other logic.
 */
namespace Zallevia.Tool.Drives.UIBase.Styles
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;

    /// <summary>
    /// Interaction logic for TraceTheme.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class TraceTheme : ResourceDictionary
    {
        public TraceTheme() : base()
        {
            this.InitializeComponent();
        }
    }
}
