/*
 * Code-behind for the file selection view on the BaseControl base class, whose constructor only
 * loads the XAML-defined layout through InitializeComponent.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows;
using Zallevia.Commissioning.Common.UI.WPF.Controls;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ProductDefinitionFilesSelectionControl.Views
{
    /// <summary>
    /// Interaction logic for ProductDefinitionFilesSelectionView.xaml
    /// </summary>
    public partial class ProductDefinitionFilesSelectionView : BaseControl
    {
        public ProductDefinitionFilesSelectionView()
        {
            InitializeComponent();
        }
    }
}
